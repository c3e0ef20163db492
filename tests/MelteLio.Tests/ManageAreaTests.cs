/*
 * Checks the Manage area without a running site. One test reflects over the web assembly for
 * controller names. The other registers the area's routes into a fresh table and resolves a path
 * through the small request stubs below. It then runs the admin authorization filter with an empty
 * session to see where an anonymous visitor is sent.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using MelteLio.Web.Areas.Manage;
using MelteLio.Web.Areas.Manage.Views;
using Xunit;

namespace MelteLio.Tests
{
    public class ManageAreaTests
    {
        // The Manage routes search every namespace under MelteLio.Web.Areas.Manage: a controller name there must stand once.
        [Fact]
        public void ManageControllerNamesStandOnce()
        {
            // Non-abstract controllers under any Manage sub-namespace are grouped by simple name.
            // A type without a namespace is read as an empty one, so StartsWith never meets null.
            var doubled = typeof(AdminAuthorizeAttribute).Assembly.GetTypes()
                .Where(t => typeof(IController).IsAssignableFrom(t) && !t.IsAbstract && (t.Namespace ?? "").StartsWith("MelteLio.Web.Areas.Manage."))
                .GroupBy(t => t.Name).Where(g => g.Count() > 1).Select(g => g.Key);
            Assert.Empty(doubled);
        }

        // An anonymous request to a Manage page reaches its controller's route and is sent to sign in.
        [Theory]
        [InlineData("~/Manage/CmsNews/List", "CmsNews", "BaseLogin")]
        [InlineData("~/Manage/Index/Index", "Index", "BaseLoginPage")]
        public void AnonymousManageRequestIsSentToSignIn(string url, string controller, string loginAction)
        {
            var routes = new RouteCollection();
            new ManageAreaRegistration().RegisterArea(new AreaRegistrationContext("Manage", routes));
            // Ctx supplies only the request path, which is all the route table matches against
            // here.
            var routeData = routes.GetRouteData(new Ctx(url));
            Assert.Equal(controller, routeData.Values["controller"]);

            // The filter reads HttpContext.Current, so a bare context is set with an empty
            // in-process session that holds no signed-in user.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
            var filterContext = new AuthorizationContext { RouteData = routeData };
            // The permission passed is the controller name plus _List, for example CmsNews_List.
            new AdminAuthorizeAttribute(controller + "_List").OnAuthorization(filterContext);

            var result = Assert.IsType<RedirectToRouteResult>(filterContext.Result);
            Assert.Equal("Default", result.RouteName);
            Assert.Equal("LoginUser", result.RouteValues["controller"]);
            // Both requests go to LoginUser on the Default route, but each controller names its
            // own sign-in action.
            Assert.Equal(loginAction, result.RouteValues["action"]);
        }

        class Req : HttpRequestBase
        {
            readonly string path;
            public Req(string path) { this.path = path; }
            /// <summary>
            /// Routing reads the app-relative path and the path info. An empty PathInfo leaves the
            /// whole path for matching.
            /// </summary>
            public override string AppRelativeCurrentExecutionFilePath { get { return path; } }
            public override string PathInfo { get { return ""; } }
        }

        class Ctx : HttpContextBase
        {
            readonly Req request;
            public Ctx(string path) { request = new Req(path); }
            public override HttpRequestBase Request { get { return request; } }
        }
    }
}
