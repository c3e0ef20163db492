/*
 * Serves the public pages of a content site: for each kind of record (guest book, teaching plans,
 * videos, downloads, teachers, images, hiring, news) it offers a search page, a full list, mostly
 * a detail page and a POST that adds one view, each rendered from a view under SkinPath. Search
 * and detail actions share one flow: filter on F_MarkStatus 0, load a pager or a record plus a top
 * list, then, when a node exists for the type, add the breadcrumb and left menu. SiteMap and the
 * feeds build XML from string templates, and the guest book post and key registration reply with
 * an AjaxModel serialized to JSON.
 */
using MelteLio.Common;
using MelteLio.Common.Auth;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web
{
    /// <summary>
    /// 主页
    /// </summary>
    public class DefaultController : CmsBaseController
    {
        #region CmsGuestBook 留言板

        /// <summary>
        /// Guest book search, narrowed by type and keyword and limited to entries that match the
        /// view pair set below. The output goes through the Cache_Basic profile, so a cached copy
        /// can be served without running this body.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsGuestBookSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            T_CmsGuestBookParams pars = new T_CmsGuestBookParams();
            // Status 0 is the filter that every public query in this controller uses; the sitemap
            // below also keeps only records with F_MarkStatus 0.
            pars.F_MarkStatus = 0;
            // The type id is normalised with 0 as its fallback, and this normalised value also
            // picks the top list further down.
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            // Only this search sets the view pair. The entries inserted by CmsGuestBookSub carry
            // F_IsView false, the opposite of the value given here.
            pars.F_IsFilterView = true;
            pars.F_IsView = true;
            // The page index falls back to 1 and the page size to 12; the two empty strings fill
            // GetPager's second and third arguments.
            ViewData["data"] = T_CmsGuestBook.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(12));
            ViewData["top10data"] = T_CmsGuestBook.Get_List_Type_Top_10(pars.F_TypeId);
            // isNode is set to false first so the view always finds the key, even when no node
            // matches and path and leftMenu are never stored.
            ViewData["isNode"] = false;
            // The node lookup takes the raw typeId; when a node is found, its own id builds the
            // breadcrumb and its parent id builds the left menu.
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsGuestBook/List.cshtml");
        }

        /// <summary>
        /// Unfiltered guest book list: only F_MarkStatus is set, so no keyword, type or view flag
        /// narrows it, and paging defaults to 1 and 10. Its view lives in the GuestBook folder, not
        /// in CmsGuestBook.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsGuestBookList(int pageindex, int pagesize)
        {
            T_CmsGuestBookParams pars = new T_CmsGuestBookParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsGuestBook.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/GuestBook/ListAll.cshtml");
        }

        /// <summary>
        /// Accepts a guest book post and replies with JSON, where statusCode 300 carries a
        /// rejection message and 200 the success message. Checks run in a fixed order: the required
        /// fields, then the captcha, then the insert.
        /// </summary>
        [HttpPost]
        public ActionResult CmsGuestBookSub(string name, string qq, string title, string content,int typeid,string code)
        {
            AjaxModel model = new AjaxModel();
            // Each text field is normalised with an empty-string fallback, so the checks below
            // compare against "" instead of testing for null.
            name = name.DefaultIsNullOrEmpty(string.Empty);
            qq = qq.DefaultIsNullOrEmpty(string.Empty);
            title = title.DefaultIsNullOrEmpty(string.Empty);
            content = content.DefaultIsNullOrEmpty(string.Empty);
            code = code.DefaultIsNullOrEmpty(string.Empty);
            typeid = typeid.DefaultIsNullOrEmpty(0);
            // The first failing field wins: with both name and title empty, only the name message
            // is returned.
            if (name == "")
            {
                model.statusCode = 300;
                model.message = "名称不能为空";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
            if (title == "")
            {
                model.statusCode = 300;
                model.message = "标题不能为空";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
            if (content == "")
            {
                model.statusCode = 300;
                model.message = "内容不能为空";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
            // All required-field checks come before the captcha lookup, so a post rejected here
            // leaves the stored captcha answer in the cache for another try.
            if (code == "")
            {
                model.statusCode = 300;
                model.message = "验证码不能为空";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }

            // The expected captcha answer sits in the server cache under "CheckCode" plus this
            // cookie's value; the cookie only carries the lookup key.
            HttpCookie checkCodeCookie = Request.Cookies["CheckCode"];
            // Cache.Remove reads and deletes the entry in one step, so each answer can be checked
            // once; a second post with the same cookie gets null back and fails. The comparison
            // ignores case, so "AbCd" matches "abcd". A missing cookie or an expired entry is
            // rejected with the same message as a wrong code.
            if (checkCodeCookie == null || string.Compare(HttpRuntime.Cache.Remove("CheckCode" + checkCodeCookie.Value) as string, code, true) != 0)
            {
                model.statusCode = 300;
                model.message = "验证码输入错误，请确认验证码输入是否有误，或刷新页面重试";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }

            // The new entry takes only name, QQ, title, content and type from the form. Counters
            // start at 0, the text fields the form lacks are empty, both dates are the current
            // time and F_IsView is false.
            T_CmsGuestBook g = new T_CmsGuestBook()
            {
                F_AddDate = DateTime.Now,
                F_AddUserId = 0,
                F_BadNum = 0,
                F_Email = "",
                F_GoodNum = 0,
                F_GuestBookNum = 0,
                F_Guid = Guid.NewGuid(),
                F_Info = content,
                F_IsView = false,
                F_MarkName = "",
                F_MarkStatus = 0,
                F_Name = name,
                F_Phone = "",
                F_Qq = qq,
                F_ReInfo = "",
                F_Sex = 1,
                F_Title = title,
                F_TypeId = typeid,
                F_TypeIds = "",
                F_UpdateDate = DateTime.Now,
                F_UpdateUserId = 0,
                F_ViewNum = 0,
                F_ViewPassword = "",
            };
            // Insert runs only after every check has passed; an exception from it is not caught
            // here.
            g.Insert();
            model.statusCode = 200;
            model.message = "留言提交成功，请等待管理员回复。";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }

        #endregion

        #region CmsTeachPlans 教学计划
        /// <summary>
        /// Teaching plan search, using the same flow as the guest book search but with the name
        /// search type, paging that defaults to 1 and 10, and a top list of 10 for the type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeachPlansSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsVedios";
            T_CmsTeachPlanParams pars = new T_CmsTeachPlanParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            // The search type "name" is set on every content search in this controller except the
            // guest book one.
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsTeachPlan.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            // The second argument is the number of entries the top list asks for; the detail page
            // below asks for 9.
            ViewData["top10data"] = T_CmsTeachPlan.Get_List_Type_Top_10(pars.F_TypeId, 10);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsTeachPlans/List.cshtml");
        }

        /// <summary>
        /// Full teaching plan list with only the status filter and default paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeachPlansList(int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsTeachPlans";
            T_CmsTeachPlanParams pars = new T_CmsTeachPlanParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsTeachPlan.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsTeachPlans/ListAll.cshtml");
        }

        /// <summary>
        /// Loads one teaching plan by id and fills the detail view with the record, the top list
        /// for its type, the node menus, and the previous and next records.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeachPlansDetail(int id, int typeId = 0)
        {
            ViewData["modelName"] = "CmsDownloads";
            id = id.DefaultIsNullOrEmpty<int>(0);
            // Everything after this lookup keys on the record's own F_TypeId.
            T_CmsTeachPlan info = T_CmsTeachPlan.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            // A detail page asks for 9 top entries of the record's type.
            ViewData["top10data"] = T_CmsTeachPlan.Get_List_Type_Top_10(info.F_TypeId, 9);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            // Previous and next are looked up from this record's id together with its type.
            ViewData["pre"] = T_CmsTeachPlan.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsTeachPlan.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsTeachPlans/Detail.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsTeachPlans_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsTeachPlan.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region CmsVedios 视频教学

        /// <summary>
        /// Video search, built like the teaching plan search: paging of 1 and 10, a top list of 10,
        /// and node menus when the type has a node.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsVediosSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsVedios";
            T_CmsVedioParams pars = new T_CmsVedioParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsVedio.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            ViewData["top10data"] = T_CmsVedio.Get_List_Type_Top_10(pars.F_TypeId, 10);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsVedios/List.cshtml");
        }

        /// <summary>
        /// Full video list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsVediosList(int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsDownloads";
            T_CmsVedioParams pars = new T_CmsVedioParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsVedio.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsVedios/ListAll.cshtml");
        }

        /// <summary>
        /// Video detail; it follows the teaching plan detail step for step, including a top list of
        /// 9 for the record's type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsVediosDetail(int id, int typeId = 0)
        {
            ViewData["modelName"] = "CmsDownloads";
            id = id.DefaultIsNullOrEmpty<int>(0);
            T_CmsVedio info = T_CmsVedio.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            ViewData["top10data"] = T_CmsVedio.Get_List_Type_Top_10(info.F_TypeId, 9);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            ViewData["pre"] = T_CmsVedio.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsVedio.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsVedios/Detail.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsVedios_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsVedio.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region CmsDownloads
        /// <summary>
        /// Download search; unlike the video search, it calls the top list with the type id alone,
        /// leaving its size to that overload.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsDownloadsSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsDownloads";
            T_CmsDownloadParams pars = new T_CmsDownloadParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsDownload.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            ViewData["top10data"] = T_CmsDownload.Get_List_Type_Top_10(pars.F_TypeId);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsDownloads/List.cshtml");
        }

        /// <summary>
        /// Full download list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsDownloadsList(int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsDownloads";
            T_CmsDownloadParams pars = new T_CmsDownloadParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsDownload.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsDownloads/ListAll.cshtml");
        }

        /// <summary>
        /// Download detail; the top list again uses the one-argument overload with the record's
        /// type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsDownloadsDetail(int id, int typeId = 0)
        {
            ViewData["modelName"] = "CmsDownloads";
            id = id.DefaultIsNullOrEmpty<int>(0);
            T_CmsDownload info = T_CmsDownload.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            ViewData["top10data"] = T_CmsDownload.Get_List_Type_Top_10(info.F_TypeId);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            ViewData["pre"] = T_CmsDownload.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsDownload.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsDownloads/Detail.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsDownloads_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsDownload.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region CmsNews
        /// <summary>
        /// Builds a sitemap XML of every teacher, news, image and download record whose
        /// F_MarkStatus is 0, in that order, each with a daily change frequency and priority 1.0.
        /// The output goes through the Cache_Day_6 profile, so a cached copy can be served without
        /// rebuilding it.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Day_6")]
        public ContentResult SiteMap()
        {
            // Site_Url is put in front of each path as it is, so it needs the scheme and host with
            // no trailing slash; a value ending in "/" would give "//CmsNews/..." in every
            // address.
            string Site_Url = CmsConfig.Config().Site_Url;
            // {0} is filled with a double quote at the very end, turning version={0}1.0{0} into
            // version="1.0"; {1} receives all url entries.
            string Xml = "<?xml version={0}1.0{0} encoding={0}UTF-8{0}?>\r\n<urlset>\r\n{1}\r\n</urlset>\r\n";
            // Per-record template: {0} is the page address and {1} the update date as yyyy-MM-dd.
            // Its tabs and line breaks are kept literally because it is a verbatim string.
            string Url = @"	<url>
		<loc>{0}</loc>
		<lastmod>{1}</lastmod>
		<changefreq>daily</changefreq>
		<priority>1.0</priority>
	</url>
";
            StringBuilder sb = new StringBuilder();
            foreach (T_CmsTeacher cmsTeacher in T_CmsTeacher.FindAllData())
            {
                if (cmsTeacher.F_MarkStatus == 0)
                {
                    // Address pattern is Site_Url/CmsTeacher/{type}/{id}.html; a teacher with type
                    // 3 and id 42 gives Site_Url + "/CmsTeacher/3/42.html".
                    sb.AppendFormat(Url, Site_Url + "/CmsTeacher/" + cmsTeacher.F_TypeId + "/" + cmsTeacher.F_Id + ".html", cmsTeacher.F_UpdateDate.ToString("yyyy-MM-dd"));
                }
            }
            // News, images and downloads follow, each with its own folder in the path and the same
            // status filter.
            foreach (T_CmsNews cmsNews in T_CmsNews.FindAllData())
            {
                if (cmsNews.F_MarkStatus == 0)
                {
                    sb.AppendFormat(Url, Site_Url + "/CmsNews/" + cmsNews.F_TypeId + "/" + cmsNews.F_Id + ".html", cmsNews.F_UpdateDate.ToString("yyyy-MM-dd"));
                }
            }
            foreach (T_CmsImg cmsImg in T_CmsImg.FindAllData())
            {
                if (cmsImg.F_MarkStatus == 0)
                {
                    sb.AppendFormat(Url, Site_Url + "/CmsImg/" + cmsImg.F_TypeId + "/" + cmsImg.F_Id + ".html", cmsImg.F_UpdateDate.ToString("yyyy-MM-dd"));
                }
            }
            foreach (T_CmsDownload cmsDownload in T_CmsDownload.FindAllData())
            {
                if (cmsDownload.F_MarkStatus == 0)
                {
                    sb.AppendFormat(Url, Site_Url + "/CmsDownloads/" + cmsDownload.F_TypeId + "/" + cmsDownload.F_Id + ".html", cmsDownload.F_UpdateDate.ToString("yyyy-MM-dd"));
                }
            }
            // The XML is returned as text/xml in UTF-8, matching the encoding named in its
            // declaration.
            return Content(string.Format(@Xml, "\"", sb.ToString()), "text/xml", Encoding.UTF8);
        }

        /// <summary>
        /// Builds an RSS 2.0 feed for the channel named by channelName; each known name lists every
        /// record from that kind's FindAllData. Any other name, null included, falls to the default
        /// branch. Unlike SiteMap, no F_MarkStatus filter is applied and no output cache is set.
        /// </summary>
        public ContentResult Rss(string channelName)
        {
            string Xml = "<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>\r\n<?xml-stylesheet type={0}text/xsl{0} href={0}/App_Themes/Skin_Site/School_Pre/css/rss.xslt{0} version={0}1.0{0} ?>\r\n<rss version={0}2.0{0}>\r\n  <channel>\r\n    <title>{1}</title>\r\n    <link>{2}</link>\r\n    <language>zh-cn</language>\r\n    <copyright>RSS Feed By {2}</copyright>\r\n    {3}\r\n  </channel>\r\n</rss>\r\n";
            // Item template: the title {0} and the description {5} sit in CDATA sections, with {1}
            // link, {2} date, {3} author and {4} category.
            string url = @"
    <item>
      <title><![CDATA[{0}]]></title>
      <link>{1}</link>
      <description><![CDATA[{5}]]></description>
      <pubDate>{2}</pubDate>
      <author>{3}</author>
      <category>{4}</category>
    </item>
";
            CmsConfig Site_Cfg = CmsConfig.Config();
            StringBuilder sb = new StringBuilder();
            switch (channelName)
            {
                case "CmsNews":
                    // Formatting happens twice: this first pass fills the quote, title and link
                    // and writes the literal text "{0}" into the {3} slot, so the string.Format
                    // after the loop can drop all items there in one go.
                    Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name + "-网站资讯", Site_Cfg.Site_Url, "{0}");
                    foreach (T_CmsNews news in T_CmsNews.FindAllData())
                    {
                        // The date is converted to UTC and written with the "r" pattern, the RFC
                        // 1123 form that pubDate uses; a missing author or type gives an empty
                        // author or category, and the description is F_Info passed through
                        // RemoveHTML.
                        sb.AppendFormat(url, news.F_Name, Site_Cfg.Site_Url + "/CmsNews/" + news.F_TypeId + "/" + news.F_Id + ".html", news.F_UpdateDate.ToUniversalTime().ToString("r"), news.T_AddUser == null ? "" : news.T_AddUser.F_Name, news.T_Type == null ? "" : news.T_Type.F_Name, news.F_Info.RemoveHTML());
                    }
                    return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
                case "CmsImg":
                    Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name + "-网站相册", Site_Cfg.Site_Url, "{0}");
                    foreach (T_CmsImg info in T_CmsImg.FindAllData())
                    {
                        sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsImg/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_Info.RemoveHTML());
                    }
                    return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
                // Hiring items take their description from F_RequireInfo instead of F_Info.
                case "CmsHire":
                    Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name + "-网站招聘", Site_Cfg.Site_Url, "{0}");
                    foreach (T_CmsHire info in T_CmsHire.FindAllData())
                    {
                        sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsHire/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_RequireInfo.RemoveHTML());
                    }
                    return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
                case "CmsTeacher":
                    Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name + "-网站名师", Site_Cfg.Site_Url, "{0}");
                    foreach (T_CmsTeacher info in T_CmsTeacher.FindAllData())
                    {
                        sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsTeacher/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_Info.RemoveHTML());
                    }
                    return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
                // Downloads use the same item mapping as teachers, with links under
                // /CmsDownloads/.
                case "CmsDownloads":
                    Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name + "-网站名师", Site_Cfg.Site_Url, "{0}");
                    foreach (T_CmsDownload info in T_CmsDownload.FindAllData())
                    {
                        sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsDownloads/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_Info.RemoveHTML());
                    }
                    return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
                // An unmatched channel name ends here with an empty body.
                default:
                    return Content("");
            }
        }

        /// <summary>
        /// Merges news, images, hiring and teacher records, in that order, into one feed titled
        /// with the bare site name; downloads are not included, and each item is mapped the same
        /// way as in Rss.
        /// </summary>
        public ContentResult RssAll()
        {
            string Xml = "<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>\r\n<?xml-stylesheet type={0}text/xsl{0} href={0}/App_Themes/Skin_Site/School_Pre/css/rss.xslt{0} version={0}1.0{0} ?>\r\n<rss version={0}2.0{0}>\r\n  <channel>\r\n    <title>{1}</title>\r\n    <link>{2}</link>\r\n    <language>zh-cn</language>\r\n    <copyright>RSS Feed By {2}</copyright>\r\n    {3}\r\n  </channel>\r\n</rss>\r\n";
            string url = @"
    <item>
      <title><![CDATA[{0}]]></title>
      <link>{1}</link>
      <description><![CDATA[{5}]]></description>
      <pubDate>{2}</pubDate>
      <author>{3}</author>
      <category>{4}</category>
    </item>
";
            CmsConfig Site_Cfg = CmsConfig.Config();
            // The channel header is formatted once up front, with "{0}" left in the item slot for
            // the final string.Format to fill.
            Xml = string.Format(Xml, "\"", Site_Cfg.Site_Name, Site_Cfg.Site_Url, "{0}");
            StringBuilder sb = new StringBuilder();
            foreach (T_CmsNews news in T_CmsNews.FindAllData())
            {
                sb.AppendFormat(url, news.F_Name, Site_Cfg.Site_Url + "/CmsNews/" + news.F_TypeId + "/" + news.F_Id + ".html", news.F_UpdateDate.ToUniversalTime().ToString("r"), news.T_AddUser == null ? "" : news.T_AddUser.F_Name, news.T_Type == null ? "" : news.T_Type.F_Name, news.F_Info.RemoveHTML());
            }
            foreach (T_CmsImg info in T_CmsImg.FindAllData())
            {
                sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsImg/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_Info.RemoveHTML());
            }
            foreach (T_CmsHire info in T_CmsHire.FindAllData())
            {
                sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsHire/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_RequireInfo.RemoveHTML());
            }
            foreach (T_CmsTeacher info in T_CmsTeacher.FindAllData())
            {
                sb.AppendFormat(url, info.F_Name, Site_Cfg.Site_Url + "/CmsTeacher/" + info.F_TypeId + "/" + info.F_Id + ".html", info.F_UpdateDate.ToUniversalTime().ToString("r"), info.T_AddUser == null ? "" : info.T_AddUser.F_Name, info.T_Type == null ? "" : info.T_Type.F_Name, info.F_Info.RemoveHTML());
            }
            return Content(string.Format(Xml, sb.ToString()), "text/xml", Encoding.UTF8);
        }

        #endregion

        #region CmsTeacher
        /// <summary>
        /// Teacher search: paging defaults to 1 and 12, and the top list asks for 10 of the type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeacherSearch(int typeId,string keyWord, int pageindex, int pagesize)
        {
            T_CmsTeacherParams pars = new T_CmsTeacherParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsTeacher.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(12));
            ViewData["top10data"] = T_CmsTeacher.Get_List_Type_Top_10(pars.F_TypeId, 10);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsTeacher/List.cshtml");
        }

        /// <summary>
        /// Full teacher list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeacherList(int pageindex, int pagesize)
        {
            T_CmsTeacherParams pars = new T_CmsTeacherParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsTeacher.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsTeacher/ListAll.cshtml");
        }

        /// <summary>
        /// Teacher detail; the top list for the record's type asks for 6 entries.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsTeacherDetail(int id, int typeId = 0)
        {
            id = id.DefaultIsNullOrEmpty<int>(0);
            T_CmsTeacher info = T_CmsTeacher.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            ViewData["top10data"] = T_CmsTeacher.Get_List_Type_Top_10(info.F_TypeId, 6);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            ViewData["pre"] = T_CmsTeacher.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsTeacher.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsTeacher/Detail.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsTeacher_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsTeacher.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region CmsImg
        /// <summary>
        /// Image search: paging defaults to 1 and 12, and the top list asks for 10 of the type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsImgSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            T_CmsImgParams pars = new T_CmsImgParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsImg.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(12));
            ViewData["top10data"] = T_CmsImg.Get_List_Type_Top_10(pars.F_TypeId, 10);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsImg/List.cshtml");
        }

        /// <summary>
        /// Full image list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsImgList(int pageindex, int pagesize)
        {
            T_CmsImgParams pars = new T_CmsImgParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsImg.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsImg/ListAll.cshtml");
        }

        /// <summary>
        /// Image detail; like the teacher detail, it asks for 6 top entries of the record's type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsImgDetail(int id, int typeId = 0)
        {
            id = id.DefaultIsNullOrEmpty<int>(0);
            T_CmsImg info = T_CmsImg.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            ViewData["top10data"] = T_CmsImg.Get_List_Type_Top_10(info.F_TypeId, 6);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            ViewData["pre"] = T_CmsImg.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsImg.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsImg/Detail.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsImg_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsImg.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region CmsHire
        /// <summary>
        /// Hiring search: paging of 1 and 10, and a top list from the one-argument overload.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsHireSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            T_CmsHireParams pars = new T_CmsHireParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsHire.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            ViewData["top10data"] = T_CmsHire.Get_List_Type_Top_10(pars.F_TypeId);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsHire/List.cshtml");
        }

        /// <summary>
        /// Full hiring list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsHireList(int pageindex, int pagesize)
        {
            T_CmsHireParams pars = new T_CmsHireParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsHire.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsHire/ListAll.cshtml");
        }

        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsHire_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsHire.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region News
        /// <summary>
        /// News search: paging of 1 and 10, and a top list from the one-argument overload with the
        /// normalised type.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsNewsSearch(int typeId, string keyWord, int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsNews";
            T_CmsNewsParams pars = new T_CmsNewsParams();
            pars.F_MarkStatus = 0;
            pars.F_TypeId = typeId.DefaultIsNullOrEmpty<int>(0);
            pars.F_Name = keyWord.DefaultIsNullOrEmpty<string>(keyWord);
            pars.F_SearchType = "name";
            ViewData["data"] = T_CmsNews.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            ViewData["top10data"] = T_CmsNews.Get_List_Type_Top_10(pars.F_TypeId);
            ViewData["isNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId);
            if (node != null)
            {
                ViewData["isNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            return View(SkinPath + "/Module/CmsNews/List.cshtml");
        }

        /// <summary>
        /// Full news list, filtered only on status, with paging of 1 and 10.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsNewsList(int pageindex, int pagesize)
        {
            ViewData["modelName"] = "CmsNews";
            T_CmsNewsParams pars = new T_CmsNewsParams();
            pars.F_MarkStatus = 0;
            ViewData["data"] = T_CmsNews.GetPager(pars, "", "",
                pageindex.DefaultIsNullOrEmpty<int>(1),
                pagesize.DefaultIsNullOrEmpty<int>(10));
            return View(SkinPath + "/Module/CmsNews/ListAll.cshtml");
        }

        /// <summary>
        /// News detail, with the same record, top list, menus and neighbours flow as the other
        /// detail actions.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult CmsNewsDetail(int id, int typeId = 0)
        {
            ViewData["modelName"] = "CmsNews";
            id = id.DefaultIsNullOrEmpty<int>(0);
            T_CmsNews info = T_CmsNews.FindByID(id);
            if (info == null)
            {
                Response.Redirect("/default.html");
            }
            ViewData["top10data"] = T_CmsNews.Get_List_Type_Top_10(info.F_TypeId);
            ViewData["IsNode"] = false;
            T_CmsNode node = T_CmsNode.Get_Top_1_Node_ByTypeId(info.F_TypeId);
            if (node != null)
            {
                ViewData["IsNode"] = true;
                ViewData["path"] = GetMenuPath(node.F_Id);
                ViewData["leftMenu"] = GetMenu(node.F_FatherId);
            }
            ViewData["data"] = info;
            ViewData["pre"] = T_CmsNews.GetPre(id, info.F_TypeId);
            ViewData["next"] = T_CmsNews.GetNext(id, info.F_TypeId);
            return View(SkinPath + "/Module/CmsNews/Detail.cshtml");
        }
        /// <summary>
        /// 增加一浏览量
        /// </summary>
        /// <param name="infoId">ID</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult CmsNews_AddOne(int infoId)
        {
            AjaxModel model = new AjaxModel();
            T_CmsNews.AddOne(infoId);
            model.statusCode = 200;
            model.message = "成功";
            return Json(MelteLio.Common.Helper.Json.ToJson(model));
        }
        #endregion

        #region Index

        /// <summary>
        /// Builds the home page from five groups: news, images, teachers, downloads and videos. For
        /// each group, every type returned by Get_Page_Index_Types for that group's number gets its
        /// top records, 5 per news type and 6 per type in the other groups, stored under its own
        /// ViewData key.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult Index()
        {
            // models is used right after construction, so indexModels must create that list
            // itself.
            indexModels cmsnews = new indexModels();
            foreach (T_Type cmsType in T_Type.Get_Page_Index_Types(10172))
            {
                indexModel indexModel = new indexModel();
                indexModel.type = cmsType;
                // ConvertAll<object> turns the typed list into a list of object, so one indexModel
                // shape holds any content kind; the view has to cast each item back.
                indexModel.models = T_CmsNews.Get_Type_TopNum(cmsType.F_Id, 5).ConvertAll<object>(s => s);
                cmsnews.models.Add(indexModel);
            }
            ViewData["cmsnews"] = cmsnews;

            indexModels cmsimgs = new indexModels();
            foreach (T_Type cmsType in T_Type.Get_Page_Index_Types(10188))
            {
                indexModel indexModel = new indexModel();
                indexModel.type = cmsType;
                indexModel.models = T_CmsImg.Get_Type_TopNum(cmsType.F_Id, 6).ConvertAll<object>(s => s);
                cmsimgs.models.Add(indexModel);
            }
            ViewData["cmsimgs"] = cmsimgs;

            indexModels cmsteachers = new indexModels();
            foreach (T_Type cmsType in T_Type.Get_Page_Index_Types(10410))
            {
                indexModel indexModel = new indexModel();
                indexModel.type = cmsType;
                indexModel.models = T_CmsTeacher.Get_Type_TopNum(cmsType.F_Id, 6).ConvertAll<object>(s => s);
                cmsteachers.models.Add(indexModel);
            }
            ViewData["cmsteachers"] = cmsteachers;

            indexModels cmsdownloads = new indexModels();
            foreach (T_Type cmsType in T_Type.Get_Page_Index_Types(10181))
            {
                indexModel indexModel = new indexModel();
                indexModel.type = cmsType;
                indexModel.models = T_CmsDownload.Get_Type_TopNum(cmsType.F_Id, 6).ConvertAll<object>(s => s);
                cmsdownloads.models.Add(indexModel);
            }
            ViewData["cmsdownloads"] = cmsdownloads;

            indexModels cmsvedios = new indexModels();
            foreach (T_Type cmsType in T_Type.Get_Page_Index_Types(10183))
            {
                indexModel indexModel = new indexModel();
                indexModel.type = cmsType;
                indexModel.models = T_CmsVedio.Get_Type_TopNum(cmsType.F_Id, 6).ConvertAll<object>(s => s);
                cmsvedios.models.Add(indexModel);
            }
            ViewData["cmsvedios"] = cmsvedios;
            return View(SkinPath + "/Index/Index.cshtml");
        }
        #endregion

        #region BaiduMap
        /// <summary>
        /// Renders the map page from the skin folder; no data is passed.
        /// </summary>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult BaiduMap()
        {
            return View(SkinPath + "/Module/CmsBaiduMap/Map.cshtml");
        }
        #endregion

        #region Site
        /// <summary>
        /// Registers a site key sent as two comma-separated encrypted parts. When the decoded key
        /// names product 4, a domain check and the current host, both parts are stored in
        /// configuration. Each failure replies with statusCode 300 and a message, and success with
        /// 200.
        /// </summary>
        [HttpPost]
        public ActionResult RegCmsSystem(string keyInfo)
        {
            AjaxModel model = new AjaxModel();

            // checkAuthCode is consulted first; its text results "false" and "remove" are both
            // turned away as an unknown key.
            string res = this.checkAuthCode(keyInfo);
            if (res == "false" || res == "remove")
            {
                model.statusCode = 300;
                model.message = "密钥信息不存在。";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }

            keyInfo = keyInfo.DefaultIsNullOrEmpty("");
            if (keyInfo == "")
            {
                model.statusCode = 300;
                model.message = "密钥信息异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
            // Exactly two parts are required: "A,B" passes, while "A" or "A,B,C" get the same
            // rejection.
            string[] infos = keyInfo.Split(',');
            if (infos.Length != 2)
            {
                model.statusCode = 300;
                model.message = "密钥信息异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
            try
            {
                string dk = EncryptHelper.DesKey;
                // The first part is decrypted with the shared DES key; its first three characters
                // then feed the key for the second part.
                string s1 = EncryptHelper.DesDeCode(infos[0], dk);
                // string.Replace changes every "com" in the base key, not only the first. If s1
                // has fewer than three characters, Substring throws and the catch below replies.
                string dk2 = EncryptHelper.DesKey.Replace("com", s1.Substring(0, 3));
                // The second part must decrypt to JSON that deserialises into AuthInfo; a wrong
                // key, bad padding or bad JSON all end in the catch.
                AuthInfo info = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(infos[1], dk2));
                // Only the host name is taken from the request URL, without scheme or port.
                string host = HttpContext.Request.Url.Host;
                // The domain test is a substring match: a host h passes when ArgValue is "x,h,y",
                // so one value can list several domains. ArgType is compared case-insensitively,
                // and a null ArgType or ArgValue throws into the catch.
                if (info.F_CmsProductId == 4 && info.F_ArgType.ToLower() == "domain" && info.F_ArgValue.IndexOf(host) >= 0)
                {
                    //授权通过
                    T_KeyValueItem.UpdateConfig(31, "Site_First_Key", infos[0]);
                    // Together with the write above, both parts are stored exactly as sent, still
                    // encrypted, and CmsConfig.Remove is called only after both writes.
                    T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", infos[1]);
                    model.statusCode = 200;
                    model.message = "授权成功，请按F5刷新页面完成授权。";
                    CmsConfig.Remove();
                    return Json(MelteLio.Common.Helper.Json.ToJson(model));
                }
                else
                {
                    // Each failed check appends its own message, so the reply names every cause:
                    // product 4 with ArgType "ip" yields only the type message, plus the domain
                    // message if the host is also missing from ArgValue.
                    string error = "";
                    if (info.F_CmsProductId != 4) error += "产品类型校验失败。";
                    if (info.F_ArgType.ToLower() != "domain") error += "校验类型校验失败，非指定的域名校验。";
                    if (info.F_ArgValue.IndexOf(host) < 0) error += "域名校验失败，输入的域名和当前的域名不同，请联系学校软件。";
                    model.statusCode = 300;
                    model.message = "授权信息校验失败，请联系管理员。授权异常信息：" + error;
                    return Json(MelteLio.Common.Helper.Json.ToJson(model));
                }
            }
            catch (Exception e)
            {
                // Any exception from decryption, parsing or the checks lands here, and the reply
                // carries only the generic message, not the exception text.
                model.message = e.Message;
                model.statusCode = 300;
                model.message = "校验异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(model));
            }
        }
        #endregion
    }
}
