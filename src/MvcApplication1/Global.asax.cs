/*
 * Configures the MVC application at startup: it registers areas, global filters, routes and
 * bundles, first from the WebApplication1 configuration classes and then from its own static
 * methods. Unhandled errors are either sent to SystemError.aspx or thrown back up the pipeline.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcApplication1
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Routes are tried in registration order, so the WebApplication1 routes added earlier
            // take precedence; this route takes up to three segments, which leaves four-segment
            // URLs such as /Index/List/5/7 to "ListAction", giving id 5 and midId 7.
            routes.MapRoute(
                "Index",
                "{controller}/{action}/{id}",
                new { controller = "Index", action = "Index", id = UrlParameter.Optional }
            );

            routes.MapRoute(
                "ListAction",
                "{controller}/{action}/{id}/{midId}",
                new { controller = "Index", action = "Index", id = UrlParameter.Optional, midId = UrlParameter.Optional }
            );
        }

        protected void Application_Start(object sender, EventArgs e)
        {
            AreaRegistration.RegisterAllAreas();

            WebApplication1.FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterGlobalFilters(GlobalFilters.Filters);
            WebApplication1.RouteConfig.RegisterRoutes(RouteTable.Routes);
            RegisterRoutes(RouteTable.Routes);
            WebApplication1.BundleConfig.RegisterBundles(System.Web.Optimization.BundleTable.Bundles);
            // Controllers are also looked up in the MelteLio.Web namespace.
            ControllerBuilder.Current.DefaultNamespaces.Add("MelteLio.Web");
        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception bException = Server.GetLastError().GetBaseException();
            // Only an inner exception of the base exception whose message contains "00000001"
            // leads to the redirect; every other error is thrown again.
            if (bException.InnerException != null && bException.InnerException.Message.IndexOf("00000001") >= 0)
            {
                Response.Redirect("SystemError.aspx");
            }
            else {
                throw bException;

            }

        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
            
        }
    }
}
