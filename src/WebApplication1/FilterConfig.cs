/*
 * Hook for global MVC filters; it registers none, so none run.
 */
using System.Web;
using System.Web.Mvc;

namespace WebApplication1
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
          
        }
    }
}
