/*
 * Builds the application's URL routing table. RegisterRoutes first excludes .axd handler requests,
 * then adds named MVC routes that map fixed, mostly .html-style paths onto actions of the Default,
 * Default1, NameCard and Dormitory controllers, and ends with a generic {controller}/{action}/{id}
 * route. ASP.NET routing tests routes in the order they were added and uses the first one whose
 * pattern matches, so the order of these calls decides which action serves a URL. The CMS sections
 * largely repeat one shape: a per-category list and its paged form, a detail page by id, a
 * site-wide list, a keyword search and an addone endpoint. Values that never appear in a URL, such
 * as page size, are fixed in each route's defaults and reach the action as route values.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;

namespace WebApplication1
{
    /// <summary>
    /// Keeps no state of its own; everything it decides lives in the contents and order of the
    /// table that RegisterRoutes fills.
    /// </summary>
    public class RouteConfig
    {
        /// <summary>
        /// Must run once per collection. Every MapRoute call adds a named route, and
        /// RouteCollection rejects a second route with a name it already holds, so a repeat call on
        /// the same collection throws at the first duplicate name.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Added before every MVC route, so a request for a .axd handler, with any trailing
            // path, stops matching here and goes on to its HTTP handler. Without it, the generic
            // route at the end could read such a path as a controller and action.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            #region SiteMap & Rss
            // Every route here passes "MelteLio.Web" as its controller namespace, so the "Default"
            // controller is looked up in that namespace first.
            routes.MapRoute("Site.SiteMap", "sitemap.xml", new { controller = "Default", action = "SiteMap" }, new string[] { "MelteLio.Web" });
            // rss.xml goes to its own RssAll action and carries no channel value.
            routes.MapRoute("Site.Rss.Rss", "rss.xml", new { controller = "Default", action = "RssAll" }, new string[] { "MelteLio.Web" });
            // The five channel feeds all call the same Rss action and differ only in the
            // channelName value they put into the route data. For example, rss/cmsimg.xml yields
            // action Rss with channelName CmsImg.
            routes.MapRoute("Site.Rss.CmsNews", "rss/cmsnews.xml", new { controller = "Default", action = "Rss", channelName = "CmsNews" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsTeacher", "rss/cmsteacher.xml", new { controller = "Default", action = "Rss", channelName = "CmsTeacher" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsImg", "rss/cmsimg.xml", new { controller = "Default", action = "Rss", channelName = "CmsImg" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsHire", "rss/cmshire.xml", new { controller = "Default", action = "Rss", channelName = "CmsHire" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsDownloads", "rss/cmsdownloads.xml", new { controller = "Default", action = "Rss", channelName = "CmsDownloads" }, new string[] { "MelteLio.Web" });
            // This is not a feed, although it is registered with them: the single literal segment
            // RegCmsSystem maps straight to its action. NameCard and Dormitory have matching
            // Reg...System routes further down.
            routes.MapRoute("Site.Rss.RegCmsSystem", "RegCmsSystem", new { controller = "Default", action = "RegCmsSystem" }, new string[] { "MelteLio.Web" });
            #endregion

            #region HomePage
            routes.MapRoute("Site.www.campus-portal.example", "www.campus-portal.example", new { controller = "Default1", action = "Index" }, new string[] { "MelteLio.Web" });
            // Controller is written with a capital C here and in later sections. Route value keys
            // are compared without regard to case, so it fills the same controller value as the
            // lower-case key.
            routes.MapRoute("Site.www.campus-site.example", "www.campus-site.example", new { Controller = "Default1", action = "Index" }, new[] { "MelteLio.Web" });
            // default.html and baidumap.html are fixed paths served by the Default controller, and
            // neither takes a parameter.
            routes.MapRoute("Site.Default", "default.html", new { controller = "Default", action = "Index" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.BaiduMap", "baidumap.html", new { controller = "Default", action = "BaiduMap" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Cms News
            // The category comes from the typeId segment. The route supplies page 1, 10 items per
            // page and an empty keyword, so CmsNewsSearch serves category browsing as well as the
            // keyword search routes below. This route must stay ahead of the {id}.html detail
            // route, which would otherwise take cmsnews/7/index.html with id index.
            routes.MapRoute("Site.CmsNews.Node.List", "cmsnews/{typeId}/index.html", new { controller = "Default", action = "CmsNewsSearch", pageindex = 1, pagesize = 10, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            // This is the paged form of the category list. For example, cmsnews/7/list-3/ gives
            // typeId 7, pageindex 3, pagesize 10 and an empty keyword. The list- prefix keeps
            // these URLs apart from the {id}.html detail pattern.
            routes.MapRoute("Site.CmsNews.Node.ListPage", "cmsnews/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsNewsSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 10, keyword = "" }, new string[] { "MelteLio.Web" });
            // The .html suffix is literal, so the id is the text before it. For example,
            // cmsnews/7/125.html passes typeId 7 and id 125 to CmsNewsDetail.
            routes.MapRoute("Site.CmsNews.Node.Detail", "cmsnews/{typeId}/{id}.html", new { controller = "Default", action = "CmsNewsDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // The site-wide list has no category and goes to the separate CmsNewsList action
            // rather than the search action.
            routes.MapRoute("Site.CmsNews.List", "cmsnews/index.html", new { controller = "Default", action = "CmsNewsList", pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsNews.ListPage", "cmsnews/list-{pageindex}/", new { controller = "Default", action = "CmsNewsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new string[] { "MelteLio.Web" });
            // Keyword search reuses CmsNewsSearch with typeId 0 in place of a category. For
            // example, cmsnews/search/exam/index.html gives keyword exam, pageindex 1, pagesize 10
            // and typeId 0.
            routes.MapRoute("Site.CmsNews.SearchList", "cmsnews/search/{keyword}/index.html", new { controller = "Default", action = "CmsNewsSearch", pageindex = 1, pagesize = 10, typeId = 0 }, new string[] { "MelteLio.Web" });
            // Paged search takes a bare number as its last segment, without the list- prefix the
            // category pages use. For example, cmsnews/search/exam/2/ gives pageindex 2.
            routes.MapRoute("Site.CmsNews.SearchListPage", "cmsnews/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsNewsSearch", pageindex = @"[\d]{1,11}", pagesize = 10, typeId = 0 }, new string[] { "MelteLio.Web" });
            // addone is a fixed path. No HTTP method is required here, so any verb reaching this
            // path is routed to CmsNews_AddOne.
            routes.MapRoute("Site.CmsNews.CmsNews_AddOne", "cmsnews/addone", new { controller = "Default", action = "CmsNews_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Cms Hire
            // Hire routes follow the news layout but use 5 items per page. The page size exists
            // only in these defaults, so changing it means editing each hire route.
            routes.MapRoute("Site.CmsHire.Node.List", "cmshire/{typeId}/index.html", new { controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsHire.Node.ListPage", "cmshire/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsHireSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 5, keyword = "" }, new string[] { "MelteLio.Web" });
            // This detail pattern sends cmshire/{typeId}/{id}.html to CmsHireSearch with page 1
            // and page size 5, and passes the id alongside them.
            routes.MapRoute("Site.CmsHire.Node.Detail", "cmshire/{typeId}/{id}.html", new { controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5, typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // The site-wide hire list and its paged form go to CmsHireList, also at 5 per page.
            routes.MapRoute("Site.CmsHire.List", "cmshire/index.html", new { controller = "Default", action = "CmsHireList", pageindex = 1, pagesize = 5 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsHire.ListPage", "cmshire/list-{pageindex}/", new { controller = "Default", action = "CmsHireList", pageindex = @"[\d]{1,11}", pagesize = 5 }, new string[] { "MelteLio.Web" });
            // As in the news section, search fixes typeId at 0 and takes the keyword from the URL.
            routes.MapRoute("Site.CmsHire.SearchList", "cmshire/search/{keyword}/index.html", new { controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsHire.SearchListPage", "cmshire/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsHireSearch", pageindex = @"[\d]{1,11}", pagesize = 5, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsHire.CmsHire_AddOne", "cmshire/addone", new { controller = "Default", action = "CmsHire_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Cms Img
            // Image category pages use 12 items per page, while the site-wide list and search
            // routes below use 10. The same CmsImgSearch action therefore gets different page
            // sizes depending on the URL: cmsimg/4/index.html gives pagesize 12, but
            // cmsimg/search/x/index.html gives 10.
            routes.MapRoute("Site.CmsImg.Node.List", "cmsimg/{typeId}/index.html", new { controller = "Default", action = "CmsImgSearch", pageindex = 1, pagesize = 12, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.Node.ListPage", "cmsimg/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsImgSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 12, keyword = "" }, new string[] { "MelteLio.Web" });
            // This route is registered after the category index route for the same reason as in
            // the news section: index.html would also fit {id}.html.
            routes.MapRoute("Site.CmsImg.Node.Detail", "cmsimg/{typeId}/{id}.html", new { controller = "Default", action = "CmsImgDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // The site-wide image list goes to CmsImgList at 10 per page.
            routes.MapRoute("Site.CmsImg.List", "cmsimg/index.html", new { controller = "Default", action = "CmsImgList", pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.ListPage", "cmsimg/list-{pageindex}/", new { controller = "Default", action = "CmsImgList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.SearchList", "cmsimg/search/{keyword}/index.html", new { controller = "Default", action = "CmsImgSearch", pageindex = 1, pagesize = 10, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.SearchListPage", "cmsimg/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsImgSearch", pageindex = @"[\d]{1,11}", pagesize = 10, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.CmsImg_AddOne", "cmsimg/addone", new { controller = "Default", action = "CmsImg_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Cms Teacher
            // Teacher routes use 12 items per page throughout, for category pages as well as for
            // the site-wide list and search.
            routes.MapRoute("Site.CmsTeacher.Node.List", "cmsteacher/{typeId}/index.html", new { controller = "Default", action = "CmsTeacherSearch", pageindex = 1, pagesize = 12, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.Node.ListPage", "cmsteacher/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsTeacherSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 12, keyword = "" }, new string[] { "MelteLio.Web" });
            // For example, cmsteacher/3/18.html passes typeId 3 and id 18 to CmsTeacherDetail.
            routes.MapRoute("Site.CmsTeacher.Node.Detail", "cmsteacher/{typeId}/{id}.html", new { controller = "Default", action = "CmsTeacherDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.List", "cmsteacher/index.html", new { controller = "Default", action = "CmsTeacherList", pageindex = 1, pagesize = 12 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.ListPage", "cmsteacher/list-{pageindex}/", new { controller = "Default", action = "CmsTeacherList", pageindex = @"[\d]{1,11}", pagesize = 12 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.SearchList", "cmsteacher/search/{keyword}/index.html", new { controller = "Default", action = "CmsTeacherSearch", pageindex = 1, pagesize = 12, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.SearchListPage", "cmsteacher/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsTeacherSearch", pageindex = @"[\d]{1,11}", pagesize = 12, typeId = 0 }, new string[] { "MelteLio.Web" });
            // This is a fixed path for the teacher addone action.
            routes.MapRoute("Site.CmsTeacher.CmsTeacher_AddOne", "cmsteacher/addone", new { controller = "Default", action = "CmsTeacher_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Cms GuestBook
            // The guest book has category lists, a site-wide list and a submit endpoint, but no
            // detail or search routes.
            routes.MapRoute("Site.CmsGuestBook.Node.List", "cmsguestbook/{typeId}/index.html", new { controller = "Default", action = "CmsGuestBookSearch", pageindex = 1, pagesize = 10, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsGuestBook.Node.ListPage", "cmsguestbook/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsGuestBookSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 10, keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsGuestBook.List", "cmsguestbook/index.html", new { controller = "Default", action = "CmsGuestBookList", pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsGuestBook.ListPage", "cmsguestbook/list-{pageindex}/", new { controller = "Default", action = "CmsGuestBookList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new string[] { "MelteLio.Web" });
            // cmsguestbook/sub goes to CmsGuestBookSub, with no parameters taken from the URL.
            routes.MapRoute("Site.CmsGuestBook.Sub", "cmsguestbook/sub", new { controller = "Default", action = "CmsGuestBookSub" }, new string[] { "MelteLio.Web" });
            #endregion

            #region 软件下载
            // Downloads use 15 items per page on every route. Otherwise the layout matches the
            // news section, including the rule that the list route comes before the detail route.
            routes.MapRoute("Site.CmsDownloads.Node.List", "cmsdownloads/{typeId}/index.html", new { controller = "Default", action = "CmsDownloadsSearch", pageindex = 1, pagesize = 15, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.Node.ListPage", "cmsdownloads/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsDownloadsSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 15, keyword = "" }, new string[] { "MelteLio.Web" });
            // For example, cmsdownloads/2/9.html gives typeId 2 and id 9 for CmsDownloadsDetail.
            routes.MapRoute("Site.CmsDownloads.Node.Detail", "cmsdownloads/{typeId}/{id}.html", new { controller = "Default", action = "CmsDownloadsDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.List", "cmsdownloads/index.html", new { controller = "Default", action = "CmsDownloadsList", pageindex = 1, pagesize = 15 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.ListPage", "cmsdownloads/list-{pageindex}/", new { controller = "Default", action = "CmsDownloadsList", pageindex = @"[\d]{1,11}", pagesize = 15 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.SearchList", "cmsdownloads/search/{keyword}/index.html", new { controller = "Default", action = "CmsDownloadsSearch", pageindex = 1, pagesize = 15, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.SearchListPage", "cmsdownloads/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsDownloadsSearch", pageindex = @"[\d]{1,11}", pagesize = 15, typeId = 0 }, new string[] { "MelteLio.Web" });
            // The route name ends in Download_AddOne while the action is CmsDownloads_AddOne.
            // Generating a URL by route name must use the name exactly as written here.
            routes.MapRoute("Site.CmsDownloads.Download_AddOne", "cmsdownloads/addone", new { controller = "Default", action = "CmsDownloads_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region 电子书籍
            // The vedios routes, like the teach-plan routes below, use 9 items per page.
            routes.MapRoute("Site.CmsVedios.Node.List", "cmsvedios/{typeId}/index.html", new { controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.Node.ListPage", "cmsvedios/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsVediosSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 9, keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.Node.Detail", "cmsvedios/{typeId}/{id}.html", new { controller = "Default", action = "CmsVediosDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // Here the site-wide list is served by the search action with typeId 0, and the route
            // sets no keyword value. The news section uses a separate List action for this
            // instead.
            routes.MapRoute("Site.CmsVedios.List", "cmsvedios/index.html", new { controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            // For example, cmsvedios/list-4/ reaches CmsVediosSearch with pageindex 4, pagesize 9
            // and typeId 0.
            routes.MapRoute("Site.CmsVedios.ListPage", "cmsvedios/list-{pageindex}/", new { controller = "Default", action = "CmsVediosSearch", pageindex = @"[\d]{1,11}", pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.SearchList", "cmsvedios/search/{keyword}/index.html", new { controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.SearchListPage", "cmsvedios/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsVediosSearch", pageindex = @"[\d]{1,11}", pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            // This is a fixed path for the vedios addone action.
            routes.MapRoute("Site.CmsVedios.AddOne", "cmsvedios/addone", new { controller = "Default", action = "CmsVedios_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region 教师课表
            // Teach-plan routes mirror the vedios section one for one, with 9 items per page.
            routes.MapRoute("Site.CmsTeachPlans.Node.List", "cmsteachplans/{typeId}/index.html", new { controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9, typeId = @"[\d]{1,11}", keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.Node.ListPage", "cmsteachplans/{typeId}/list-{pageindex}/", new { controller = "Default", action = "CmsTeachPlansSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 9, keyword = "" }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.Node.Detail", "cmsteachplans/{typeId}/{id}.html", new { controller = "Default", action = "CmsTeachPlansDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // As with vedios, the site-wide list and its paged form use the search action with
            // typeId 0 instead of a separate list action.
            routes.MapRoute("Site.CmsTeachPlans.List", "cmsteachplans/index.html", new { controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.ListPage", "cmsteachplans/list-{pageindex}/", new { controller = "Default", action = "CmsTeachPlansSearch", pageindex = @"[\d]{1,11}", pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.SearchList", "cmsteachplans/search/{keyword}/index.html", new { controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.SearchListPage", "cmsteachplans/search/{keyword}/{pageindex}/", new { controller = "Default", action = "CmsTeachPlansSearch", pageindex = @"[\d]{1,11}", pagesize = 9, typeId = 0 }, new string[] { "MelteLio.Web" });
            // This is a fixed path for the teach-plan addone action.
            routes.MapRoute("Site.CmsTeachPlans.AddOne", "cmsteachplans/addone", new { controller = "Default", action = "CmsTeachPlans_AddOne" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Abouts
            // These are fixed pages chosen by id. For example, aboutus/3.html passes id 3 to
            // CmsNewsAboutUs. There is no list route for this path.
            routes.MapRoute("Site.Abouts.Detail", "aboutus/{id}.html", new { controller = "Default", action = "CmsNewsAboutUs", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            #endregion

            #region Products
            #region --------------------------
            //办学服务
            routes.MapRoute("Site.CmsProductAuthorization.ListFirst", "auth/", new { controller = "Default", action = "ProductAuthorizationSearch", pageindex = 1, pagesize = 16 }, new string[] { "MelteLio.Web" });
            // auth/ with no page number gives page 1. auth/{pageindex}/ takes the page from the
            // URL. Both use 16 items per page.
            routes.MapRoute("Site.CmsProductAuthorization.List", "auth/{pageindex}/", new { controller = "Default", action = "ProductAuthorizationSearch", pageindex = @"[\d]{1,11}", pagesize = 16 }, new string[] { "MelteLio.Web" });
            #endregion

            #region -----------------------
            //产品新闻
            routes.MapRoute("Site.Products.News.ListFirst", "products/news/", new { controller = "Default", action = "ProductNewsSearch", pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            // The product news routes must stay ahead of the products/{typeid}/ routes. Otherwise
            // products/news/ and products/news/2/ would match those routes with typeid news.
            routes.MapRoute("Site.Products.News.List", "products/news/{pageindex}/", new { controller = "Default", action = "ProductNewsSearch", pageindex = @"[\d]{1,11}", pagesize = 10 }, new string[] { "MelteLio.Web" });
            #endregion

            //产品详细
            routes.MapRoute("Site.Products.Detail", "products/{productsId}.html", new { controller = "Default", action = "ProductDetail", productsId = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            //产品列表
            routes.MapRoute("Site.Products.ListAll", "products/", new { controller = "Default", action = "ProductsListSearch", typeid = 0, pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            // The .html detail route is registered first because products/12.html would also fit
            // this pattern, with typeid 12.html. products/ alone is handled by ListAll with typeid
            // 0, and products/5/ here gives typeid 5 and page 1.
            routes.MapRoute("Site.Products.ListFirst", "products/{typeid}/", new { controller = "Default", action = "ProductsListSearch", typeid = @"[\d]{1,11}", pageindex = 1, pagesize = 10 }, new string[] { "MelteLio.Web" });
            // For example, products/5/3/ gives typeid 5, pageindex 3 and pagesize 10.
            routes.MapRoute("Site.Products.List", "products/{typeid}/{pageindex}/", new { controller = "Default", action = "ProductsListSearch", typeid = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 10 }, new string[] { "MelteLio.Web" });

            #region [产品模块]
            //Sub
            routes.MapRoute("Site.Products.Detail.Sub.ListFirst", "products/{productsId}/sub/list/", new { controller = "Default", action = "ProductSub", productsId = @"[\d]{1,11}", pageindex = 1 }, new string[] { "MelteLio.Web" });
            // The per-product module routes for sub, handbook, commonproblem, images and guestbook
            // set no pagesize, so their actions get no page size from routing. The list/ form
            // starts at page 1, and list-{pageindex}/ picks a page.
            routes.MapRoute("Site.Products.Detail.Sub.List", "products/{productsId}/sub/list-{pageindex}/", new { controller = "Default", action = "ProductSub", productsId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // For example, products/8/sub/21.html gives productsId 8 and id 21 for
            // ProductSubDetail.
            routes.MapRoute("Site.Products.Detail.Sub.Detail", "products/{productsId}/sub/{id}.html", new { controller = "Default", action = "ProductSubDetail", productsId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            //HandBook
            routes.MapRoute("Site.Products.Detail.HandBook.ListFirst", "products/{productsId}/handbook/list/", new { controller = "Default", action = "ProductHandBook", productsId = @"[\d]{1,11}", pageindex = 1 }, new string[] { "MelteLio.Web" });
            // The handbook routes have the same shape as the sub routes, with ProductHandBook for
            // lists.
            routes.MapRoute("Site.Products.Detail.HandBook.List", "products/{productsId}/handbook/list-{pageindex}/", new { controller = "Default", action = "ProductHandBook", productsId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // Handbook items use their own detail action, ProductHandBookDetail.
            routes.MapRoute("Site.Products.Detail.HandBook.Detail", "products/{productsId}/handbook/{id}.html", new { controller = "Default", action = "ProductHandBookDetail", productsId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            //CommonProblem
            routes.MapRoute("Site.Products.Detail.CommonProblem.ListFirst", "products/{productsId}/commonproblem/list/", new { controller = "Default", action = "ProductCommonProblem", productsId = @"[\d]{1,11}", pageindex = 1 }, new string[] { "MelteLio.Web" });
            // The common-problem list uses ProductCommonProblem, starting at page 1 when no list-
            // number is given.
            routes.MapRoute("Site.Products.Detail.CommonProblem.List", "products/{productsId}/commonproblem/list-{pageindex}/", new { controller = "Default", action = "ProductCommonProblem", productsId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // Single problems are served by ProductCommonProblemDetail by id.
            routes.MapRoute("Site.Products.Detail.CommonProblem.Detail", "products/{productsId}/commonproblem/{id}.html", new { controller = "Default", action = "ProductCommonProblemDetail", productsId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            //Images
            routes.MapRoute("Site.Products.Detail.Images.ListFirst", "products/{productsId}/images/list/", new { controller = "Default", action = "ProductImages", productsId = @"[\d]{1,11}", pageindex = 1 }, new string[] { "MelteLio.Web" });
            // The image list uses ProductImages, paged the same way as the other product modules.
            routes.MapRoute("Site.Products.Detail.Images.List", "products/{productsId}/images/list-{pageindex}/", new { controller = "Default", action = "ProductImages", productsId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            // Single images are served by ProductImagesDetail by id.
            routes.MapRoute("Site.Products.Detail.Images.Detail", "products/{productsId}/images/{id}.html", new { controller = "Default", action = "ProductImagesDetail", productsId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            //GuestBook
            routes.MapRoute("Site.Products.Detail.GuestBook.ListFirst", "products/{productName}/guestbook/list/", new { controller = "Default", action = "ProductGuestBook", pageindex = 1 }, new string[] { "MelteLio.Web" });
            // These routes name their first parameter productName rather than productsId, and the
            // action receives the value under that name. For example,
            // products/abc/guestbook/list-2/ gives productName abc and pageindex 2.
            routes.MapRoute("Site.Products.Detail.GuestBook.List", "products/{productName}/guestbook/list-{pageindex}/", new { controller = "Default", action = "ProductGuestBook", pageindex = @"[\d]{1,11}" }, new string[] { "MelteLio.Web" });
            #endregion
            #endregion

            #region 名片系统

            // The name card routes use the NameCard controller. RegNameCardSystem is one literal
            // segment.
            routes.MapRoute("NameCard.System.RegNameCardSystem", "RegNameCardSystem", new { Controller = "NameCard", action = "RegNameCardSystem" }, new[] { "MelteLio.Web" });
            // For example, namecard/40.html passes id 40 to NameCardDetail.
            routes.MapRoute("NameCard.NameCard.Detail", "namecard/{id}.html",
                new { Controller = "NameCard", action = "NameCardDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            #endregion 名片系统

            #region 宿舍展示

            //宿舍新闻
            routes.MapRoute("Site.Dormitory.News.List", "Dormitory/News/index.html",
                new { Controller = "Dormitory", action = "DormitoryNewsList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // Dormitory routes use the Dormitory controller and, like everything above, come
            // before the generic route at the end. Otherwise Dormitory/News/list-2/ would fit
            // {controller}/{action}/{id} as controller Dormitory, action News, id list-2.
            routes.MapRoute("Site.Dormitory.News.ListPage", "Dormitory/News/list-{pageindex}/",
                new { Controller = "Dormitory", action = "DormitoryNewsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Dormitory.News.Detail", "Dormitory/News/{id}.html",
                new { Controller = "Dormitory", action = "DormitoryNewsDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });
            //宿舍照片
            routes.MapRoute("Site.Dormitory.Imgs.List", "Dormitory/Imgs/index.html",
                new { Controller = "Dormitory", action = "DormitoryImgsList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // The paged photo list works like the news list: Dormitory/Imgs/list-2/ gives
            // pageindex 2 and pagesize 10.
            routes.MapRoute("Site.Dormitory.Imgs.ListPage", "Dormitory/Imgs/list-{pageindex}/",
                new { Controller = "Dormitory", action = "DormitoryImgsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // This route is placed after Imgs/index.html for the same reason as the news detail
            // route.
            routes.MapRoute("Site.Dormitory.Imgs.Detail", "Dormitory/Imgs/{id}.html",
                new { Controller = "Dormitory", action = "DormitoryImgsDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });
            //系统公告
            routes.MapRoute("Site.Dormitory.RegDormitorySystem", "RegDormitorySystem", new { Controller = "Dormitory", action = "RegDormitorySystem" }, new[] { "MelteLio.Web" });
            // This is the last specific route. The generic route after it passes no namespace
            // list, so its controller lookup is not narrowed to MelteLio.Web. It sees only URLs
            // that nothing above matched. Its defaults send an empty path to Home.Index, and its
            // id segment is optional.
            routes.MapRoute("Site.Dormitory.Abouts", "Dormitory/Abouts.html", new { Controller = "Dormitory", action = "Abouts" }, new[] { "MelteLio.Web" });

            #endregion 宿舍展示

            //默认路由
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
