/*
 * Limits pages built on it to local requests sent to localhost on port 10779. Every other request
 * is redirected to ../index.html.
 */
using System;
using System.Web;
using System.Web.UI;

namespace MelteLio.Web.Help.Base
{
    public class Permit : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Uri url = Request.Url;
            bool isLocalDevHost = Request.IsLocal
                && string.Equals(url.Host, "localhost", StringComparison.OrdinalIgnoreCase)
                && url.Port == 10779;
            if (!isLocalDevHost)
            {
                Response.Redirect("../index.html");
            }
        }
    }
}
