// Stand-in for NewLife.Web (the NewLife library's web helpers), written from this project's callers: the client
// address that T_User and T_UserWeb record at sign-in and registration.
using System;
using System.Web;

namespace NewLife.Web
{
    public static class WebHelper
    {
        /// <summary>The address of the client of the current request, or null outside a request.</summary>
        public static String UserHost
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Request.UserHostAddress; }
        }
    }
}
