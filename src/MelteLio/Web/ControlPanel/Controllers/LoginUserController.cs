/*
 * Sends the caller to the login page by redirecting to the fixed path /Login.aspx. Nothing is read
 * from the request.
 */
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using System.Net.Mail;
using System.Net.Mime;
using System.Web.Security;
using MelteLio.Entities.Model.Common;
using MelteLio.Common;
using MelteLio.Entities.Helper;
using MelteLio.Common.Serialize;

namespace MelteLio.Web.ControlPanel.Controllers
{
    public class LoginUserController : Controller
    {
        public ActionResult BaseLogin()
        {
            string Url = "/Login.aspx";
            return this.Redirect(Url);
        }

    }
}
