/*
 * Sets up the URL routes for the Manage area: one fixed login address, then two controller/action
 * patterns. Routes are tried in the order they are added.
 */
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage
{
    public class ManageAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "Manage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            context.MapRoute(
                "W.Admin.Login",
                "Manage/Admin_Login.html",
                new { controller = "LoginUser", action = "Login" }
            );

            context.MapRoute(
                "Manage_default",
                "Manage/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
            );
            // This route only handles URLs that Manage_default cannot. For example, "Manage" alone
            // fails Manage_default, which has no default controller, and maps here to Index/Index.
            // Five-segment URLs such as "Manage/X/Y/1/2" also land here.
            context.MapRoute(
               "Manage_ListAction",
               "Manage/{controller}/{action}/{id}/{midId}",
               new { action = "Index", controller = "Index", id = UrlParameter.Optional, midId = UrlParameter.Optional }
           );
        }
    }

    
}
