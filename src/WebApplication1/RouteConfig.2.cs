/*
 * Builds the application's URL table by filling the given RouteCollection in one static method. It
 * adds fixed file-like paths (sitemap, feeds, single pages), then one block of routes per content
 * kind, then name-card and dormitory routes, and last a generic controller/action/id route.
 * Routing tries routes in the order they were added and takes the first whose pattern fits, so the
 * order of registration decides which action serves a path that several patterns could match. Most
 * content blocks have the same shape: a list filtered by a type id and its numbered pages, a
 * detail page, an unfiltered list and its pages, a keyword search and its pages, and an addone
 * path. The anonymous objects hold default route values, so a value that is not in a pattern, such
 * as pagesize, reaches the action only from these objects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace WebApplication1
{
    /// <summary>
    /// Holds only the static registration method and keeps no state of its own.
    /// </summary>
    public class RouteConfig
    {
        /// <summary>
        /// Fills the collection in one pass. Calling it twice on the same collection throws,
        /// because route names must be unique within a RouteCollection.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps requests for .axd handler paths, with any trailing path, out of MVC routing.
            // It must stay ahead of the final catch-all route, which would otherwise read a
            // one-segment path such as "x.axd" as a controller name.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Each route passes "MelteLio.Web" as its namespace list, so a controller named
            // "Default" in that namespace is chosen when several assemblies or namespaces define
            // one.
            routes.MapRoute("Site.SiteMap", "sitemap.xml", new { Controller = "Default", action = "SiteMap" }, new[] { "MelteLio.Web" });

            routes.MapRoute("Site.Rss.Rss", "rss.xml", new { Controller = "Default", action = "RssAll" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsNews", "rss/cmsnews.xml", new { Controller = "Default", action = "Rss", type = "CmsNews" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsTeacher", "rss/cmsteacher.xml", new { Controller = "Default", action = "Rss", type = "CmsTeacher" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsImg", "rss/cmsimg.xml", new { Controller = "Default", action = "Rss", type = "CmsImg" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsHire", "rss/cmshire.xml", new { Controller = "Default", action = "Rss", type = "CmsHire" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.Rss.CmsDownloads", "rss/cmsdownloads.xml", new { Controller = "Default", action = "Rss", type = "CmsDownloads" }, new[] { "MelteLio.Web" });
            // This pattern is a single literal segment with no extension. It is registered before
            // the catch-all, which would otherwise treat "RegCmsSystem" as a controller name and
            // send the request to its Index action.
            routes.MapRoute("Site.Rss.RegCmsSystem", "RegCmsSystem", new { Controller = "Default", action = "RegCmsSystem" }, new[] { "MelteLio.Web" });

            // Route patterns are matched against the request path, not the host. This route
            // therefore fires only for a path whose single segment is this literal text, and it
            // sends the request to the Index action of the Default1 controller rather than
            // Default.
            routes.MapRoute("Site.www.campus-site.example", "www.campus-site.example", new { Controller = "Default1", action = "Index" }, new[] { "MelteLio.Web" });

            // The root path "/" matches none of these literal routes. It falls through to the
            // final route, whose defaults give Home/Index, so default.html and the root are served
            // by different controllers.
            routes.MapRoute("Site.Default", "default.html", new { Controller = "Default", action = "Index" }, new[] { "MelteLio.Web" });

            routes.MapRoute("Site.BaiduMap", "baidumap.html", new { Controller = "Default", action = "BaiduMap" }, new[] { "MelteLio.Web" });

            /// CmsNews
            routes.MapRoute("Site.CmsNews.Node.List", "cmsnews/{typeId}/index.html",
                new { Controller = "Default", action = "CmsNewsSearch", pageindex = 1, pagesize = 10, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // A segment such as "list-3" is split into the literal prefix and the parameter. For
            // example, "cmsnews/7/list-3/" gives typeId "7" and pageindex "3", which override the
            // defaults, while pagesize stays 10 and keyword stays empty.
            routes.MapRoute("Site.CmsNews.Node.ListPage", "cmsnews/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsNewsSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 10, keyword = "" }, new[] { "MelteLio.Web" });
            // This route is added after the type list on purpose. "cmsnews/7/index.html" is taken
            // by the list route first; if this route came first, {id}.html would also match and
            // read "index" as the id.
            routes.MapRoute("Site.CmsNews.Node.Detail", "cmsnews/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsNewsDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered list sets no typeId or keyword value. The CmsNewsList action receives
            // only page 1 and size 10 from the route.
            routes.MapRoute("Site.CmsNews.List", "cmsnews/index.html",
                new { Controller = "Default", action = "CmsNewsList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // For example, "cmsnews/list-4/" gives pageindex "4" with the fixed size of 10.
            routes.MapRoute("Site.CmsNews.ListPage", "cmsnews/list-{pageindex}/",
                new { Controller = "Default", action = "CmsNewsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // A four-segment path such as "cmsnews/search/abc/index.html" matches here, giving
            // keyword "abc" and page 1. It goes to the same CmsNewsSearch action as the
            // type-filtered list, but with no typeId value.
            routes.MapRoute("Site.CmsNews.SearchList", "cmsnews/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsNewsSearch", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // This route must follow SearchList. Because {pageindex} fills a whole segment,
            // "cmsnews/search/abc/index.html" would also fit here, with pageindex "index.html".
            routes.MapRoute("Site.CmsNews.SearchListPage", "cmsnews/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsNewsSearch", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // CmsNews AddOne
            routes.MapRoute("Site.CmsNews.CmsNews_AddOne", "cmsnews/addone",
                new { Controller = "Default", action = "CmsNews_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsHire
            routes.MapRoute("Site.CmsHire.Node.List", "cmshire/{typeId}/index.html",
                new { Controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // Every hire route fixes pagesize at 5. Numbered pages follow the same list-N pattern
            // as the news block.
            routes.MapRoute("Site.CmsHire.Node.ListPage", "cmshire/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsHireSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 5, keyword = "" }, new[] { "MelteLio.Web" });
            // The hire detail path has no separate detail action. It goes to CmsHireSearch with
            // the id from the URL, plus page 1 and size 5 from the defaults.
            routes.MapRoute("Site.CmsHire.Node.Detail", "cmshire/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5, typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered hire list goes to CmsHireList, five items per page.
            routes.MapRoute("Site.CmsHire.List", "cmshire/index.html",
                new { Controller = "Default", action = "CmsHireList", pageindex = 1, pagesize = 5 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsHire.ListPage", "cmshire/list-{pageindex}/",
                new { Controller = "Default", action = "CmsHireList", pageindex = @"[\d]{1,11}", pagesize = 5 }, new[] { "MelteLio.Web" });
            // Hire searches are handled by the hire search action, with the hire page size of
            // 5.
            routes.MapRoute("Site.CmsHire.SearchList", "cmshire/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsHireSearch", pageindex = 1, pagesize = 5 }, new[] { "MelteLio.Web" });
            // This route is added after SearchList for the same reason as in the news block: a
            // final "index.html" segment must not be read as a page index.
            routes.MapRoute("Site.CmsHire.SearchListPage", "cmshire/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsHireSearch", pageindex = @"[\d]{1,11}", pagesize = 5 }, new[] { "MelteLio.Web" });
            // CmsHire AddOne
            routes.MapRoute("Site.CmsHire.CmsHire_AddOne", "cmshire/addone",
                new { Controller = "Default", action = "CmsHire_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsImg
            routes.MapRoute("Site.CmsImg.Node.List", "cmsimg/{typeId}/index.html",
                new { Controller = "Default", action = "CmsImgSearch", pageindex = 1, pagesize = 12, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // Image routes do not all use the same page size. The type-filtered list and its pages
            // use 12, while the unfiltered list and the keyword search routes below use 10.
            routes.MapRoute("Site.CmsImg.Node.ListPage", "cmsimg/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsImgSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 12, keyword = "" }, new[] { "MelteLio.Web" });
            // Like every detail route here, this is registered after the "index.html" list route
            // with the same prefix, so that "index" is never taken as an id.
            routes.MapRoute("Site.CmsImg.Node.Detail", "cmsimg/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsImgDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered image list and its pages use 10 per page, not the 12 used by the
            // type-filtered list above.
            routes.MapRoute("Site.CmsImg.List", "cmsimg/index.html",
                new { Controller = "Default", action = "CmsImgList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.ListPage", "cmsimg/list-{pageindex}/",
                new { Controller = "Default", action = "CmsImgList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsImg.SearchList", "cmsimg/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsImgSearch", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // Image search pages use 10 per page, matching the unfiltered list.
            routes.MapRoute("Site.CmsImg.SearchListPage", "cmsimg/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsImgSearch", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // CmsImg AddOne
            routes.MapRoute("Site.CmsImg.CmsImg_AddOne", "cmsimg/addone",
                new { Controller = "Default", action = "CmsImg_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsTeacher
            routes.MapRoute("Site.CmsTeacher.Node.List", "cmsteacher/{typeId}/index.html",
                new { Controller = "Default", action = "CmsTeacherSearch", pageindex = 1, pagesize = 12, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // Every teacher route uses 12 items per page.
            routes.MapRoute("Site.CmsTeacher.Node.ListPage", "cmsteacher/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsTeacherSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 12, keyword = "" }, new[] { "MelteLio.Web" });
            // The teacher detail path goes to its own detail action, which receives typeId and id
            // from the path.
            routes.MapRoute("Site.CmsTeacher.Node.Detail", "cmsteacher/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsTeacherDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered teacher list goes to CmsTeacherList rather than the search action.
            routes.MapRoute("Site.CmsTeacher.List", "cmsteacher/index.html",
                new { Controller = "Default", action = "CmsTeacherList", pageindex = 1, pagesize = 12 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.ListPage", "cmsteacher/list-{pageindex}/",
                new { Controller = "Default", action = "CmsTeacherList", pageindex = @"[\d]{1,11}", pagesize = 12 }, new[] { "MelteLio.Web" });
            // Teacher searches are served by the teacher search action, with the teacher page size
            // of 12.
            routes.MapRoute("Site.CmsTeacher.SearchList", "cmsteacher/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsTeacherSearch", pageindex = 1, pagesize = 12 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeacher.SearchListPage", "cmsteacher/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsTeacherSearch", pageindex = @"[\d]{1,11}", pagesize = 12 }, new[] { "MelteLio.Web" });
            // CmsTeacher AddOne
            routes.MapRoute("Site.CmsTeacher.CmsTeacher_AddOne", "cmsteacher/addone",
                new { Controller = "Default", action = "CmsTeacher_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsGuestBook
            routes.MapRoute("Site.CmsGuestBook.Node.List", "cmsguestbook/{typeId}/index.html",
                new { Controller = "Default", action = "CmsGuestBookSearch", pageindex = 1, pagesize = 10, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // The guest book block has only the type-filtered and unfiltered lists and a "sub"
            // path. It has no detail or keyword-search routes, and every list uses 10 per page.
            routes.MapRoute("Site.CmsGuestBook.Node.ListPage", "cmsguestbook/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsGuestBookSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 10, keyword = "" }, new[] { "MelteLio.Web" });

            // The unfiltered guest book list goes to CmsGuestBookList, starting at page 1.
            routes.MapRoute("Site.CmsGuestBook.List", "cmsguestbook/index.html",
                new { Controller = "Default", action = "CmsGuestBookList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsGuestBook.ListPage", "cmsguestbook/list-{pageindex}/",
                new { Controller = "Default", action = "CmsGuestBookList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // CmsGuestBook Sub
            routes.MapRoute("Site.CmsGuestBook.Sub", "cmsguestbook/sub",
                new { Controller = "Default", action = "CmsGuestBookSub" }, new[] { "MelteLio.Web" });

            /// CmsDownloads
            routes.MapRoute("Site.CmsDownloads.Node.List", "cmsdownloads/{typeId}/index.html",
                new { Controller = "Default", action = "CmsDownloadsSearch", pageindex = 1, pagesize = 15, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // Every downloads route uses 15 items per page, the largest page size in this table.
            routes.MapRoute("Site.CmsDownloads.Node.ListPage", "cmsdownloads/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsDownloadsSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 15, keyword = "" }, new[] { "MelteLio.Web" });
            // The downloads detail path goes to CmsDownloadsDetail with typeId and id from the
            // path.
            routes.MapRoute("Site.CmsDownloads.Node.Detail", "cmsdownloads/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsDownloadsDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered downloads list goes to CmsDownloadsList, starting at page 1.
            routes.MapRoute("Site.CmsDownloads.List", "cmsdownloads/index.html",
                new { Controller = "Default", action = "CmsDownloadsList", pageindex = 1, pagesize = 15 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.ListPage", "cmsdownloads/list-{pageindex}/",
                new { Controller = "Default", action = "CmsDownloadsList", pageindex = @"[\d]{1,11}", pagesize = 15 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.SearchList", "cmsdownloads/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsDownloadsSearch", pageindex = 1, pagesize = 15 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsDownloads.SearchListPage", "cmsdownloads/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsDownloadsSearch", pageindex = @"[\d]{1,11}", pagesize = 15 }, new[] { "MelteLio.Web" });
            // CmsDownloads AddOne
            routes.MapRoute("Site.CmsDownloads.Download_AddOne", "cmsdownloads/addone",
                new { Controller = "Default", action = "CmsDownloads_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsVedios
            routes.MapRoute("Site.CmsVedios.Node.List", "cmsvedios/{typeId}/index.html",
                new { Controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // Every Vedios route uses 9 items per page.
            routes.MapRoute("Site.CmsVedios.Node.ListPage", "cmsvedios/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsVediosSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 9, keyword = "" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.Node.Detail", "cmsvedios/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsVediosDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // Unlike most blocks, the unfiltered Vedios list and its pages also go to the search
            // action. That action therefore serves each Vedios list path, with or without typeId
            // or keyword values.
            routes.MapRoute("Site.CmsVedios.List", "cmsvedios/index.html",
                new { Controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.ListPage", "cmsvedios/list-{pageindex}/",
                new { Controller = "Default", action = "CmsVediosSearch", pageindex = @"[\d]{1,11}", pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.SearchList", "cmsvedios/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsVediosSearch", pageindex = 1, pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsVedios.SearchListPage", "cmsvedios/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsVediosSearch", pageindex = @"[\d]{1,11}", pagesize = 9 }, new[] { "MelteLio.Web" });
            // The addone path is a two-segment literal. It does not collide with "index.html" or
            // "list-N/", which have the same segment count.
            routes.MapRoute("Site.CmsVedios.AddOne", "cmsvedios/addone",
                new { Controller = "Default", action = "CmsVedios_AddOne" }, new[] { "MelteLio.Web" });

            /// CmsTeachPlans
            routes.MapRoute("Site.CmsTeachPlans.Node.List", "cmsteachplans/{typeId}/index.html",
                new { Controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9, typeId = @"[\d]{1,11}", keyword = "" }, new[] { "MelteLio.Web" });
            // The teaching-plan routes have the same shape as the Vedios block: 9 per page, with
            // list and search paths sharing one action.
            routes.MapRoute("Site.CmsTeachPlans.Node.ListPage", "cmsteachplans/{typeId}/list-{pageindex}/",
                new { Controller = "Default", action = "CmsTeachPlansSearch", typeId = @"[\d]{1,11}", pageindex = @"[\d]{1,11}", pagesize = 9, keyword = "" }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.Node.Detail", "cmsteachplans/{typeId}/{id}.html",
                new { Controller = "Default", action = "CmsTeachPlansDetail", typeId = @"[\d]{1,11}", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            // The unfiltered list goes to CmsTeachPlansSearch with no typeId or keyword values set
            // by the route.
            routes.MapRoute("Site.CmsTeachPlans.List", "cmsteachplans/index.html",
                new { Controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.ListPage", "cmsteachplans/list-{pageindex}/",
                new { Controller = "Default", action = "CmsTeachPlansSearch", pageindex = @"[\d]{1,11}", pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.SearchList", "cmsteachplans/search/{keyword}/index.html",
                new { Controller = "Default", action = "CmsTeachPlansSearch", pageindex = 1, pagesize = 9 }, new[] { "MelteLio.Web" });
            routes.MapRoute("Site.CmsTeachPlans.SearchListPage", "cmsteachplans/search/{keyword}/{pageindex}/",
                new { Controller = "Default", action = "CmsTeachPlansSearch", pageindex = @"[\d]{1,11}", pagesize = 9 }, new[] { "MelteLio.Web" });
            // This path must stay ahead of the catch-all, which would otherwise read it as
            // controller "cmsteachplans" with action "addone".
            routes.MapRoute("Site.CmsTeachPlans.AddOne", "cmsteachplans/addone",
                new { Controller = "Default", action = "CmsTeachPlans_AddOne" }, new[] { "MelteLio.Web" });

            ///系统公告
            routes.MapRoute("Site.Abouts.Detail", "aboutus/{id}.html",
                new { Controller = "Default", action = "CmsNewsAboutUs", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            #region 名片系统

            // Name-card routes use the NameCard controller instead of Default. The literal
            // registration path sits ahead of the catch-all for the same reason as RegCmsSystem.
            routes.MapRoute("NameCard.System.RegNameCardSystem", "RegNameCardSystem", new { Controller = "NameCard", action = "RegNameCardSystem" }, new[] { "MelteLio.Web" });
            // For example, "namecard/15.html" gives the NameCardDetail action an id of "15".
            routes.MapRoute("NameCard.NameCard.Detail", "namecard/{id}.html",
                new { Controller = "NameCard", action = "NameCardDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });

            #endregion 名片系统

            #region 宿舍展示

            //宿舍新闻
            routes.MapRoute("Site.Dormitory.News.List", "Dormitory/News/index.html",
                new { Controller = "Dormitory", action = "DormitoryNewsList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // Dormitory paths carry no type id. For example, "Dormitory/News/list-2/" gives page 2
            // with 10 per page.
            routes.MapRoute("Site.Dormitory.News.ListPage", "Dormitory/News/list-{pageindex}/",
                new { Controller = "Dormitory", action = "DormitoryNewsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // This route follows the news list route, so "Dormitory/News/index.html" reaches the
            // list rather than a detail with id "index".
            routes.MapRoute("Site.Dormitory.News.Detail", "Dormitory/News/{id}.html",
                new { Controller = "Dormitory", action = "DormitoryNewsDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });
            //宿舍照片
            routes.MapRoute("Site.Dormitory.Imgs.List", "Dormitory/Imgs/index.html",
                new { Controller = "Dormitory", action = "DormitoryImgsList", pageindex = 1, pagesize = 10 }, new[] { "MelteLio.Web" });
            // Dormitory image pages use the same list-N pattern and the same size of 10 as the
            // dormitory news pages.
            routes.MapRoute("Site.Dormitory.Imgs.ListPage", "Dormitory/Imgs/list-{pageindex}/",
                new { Controller = "Dormitory", action = "DormitoryImgsList", pageindex = @"[\d]{1,11}", pagesize = 10 }, new[] { "MelteLio.Web" });
            // This route is registered after the image list route for the same index.html reason
            // as the news detail.
            routes.MapRoute("Site.Dormitory.Imgs.Detail", "Dormitory/Imgs/{id}.html",
                new { Controller = "Dormitory", action = "DormitoryImgsDetail", id = @"[\d]{1,11}" }, new[] { "MelteLio.Web" });
            //系统公告
            routes.MapRoute("Site.Dormitory.RegDormitorySystem", "RegDormitorySystem", new { Controller = "Dormitory", action = "RegDormitorySystem" }, new[] { "MelteLio.Web" });
            // This single fixed page goes to the Abouts action of the Dormitory controller.
            routes.MapRoute("Site.Dormitory.Abouts", "Dormitory/Abouts.html", new { Controller = "Dormitory", action = "Abouts" }, new[] { "MelteLio.Web" });

            #endregion 宿舍展示

            // This catch-all must stay last. Any path of up to three segments that no route above
            // matched is split into controller, action and optional id; for example, "Home/About"
            // gives Home/About and an empty path gives Home/Index. A route added after this one
            // would be hidden for such paths. It passes no namespace list, so controller lookup
            // for it is not narrowed to MelteLio.Web.
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
