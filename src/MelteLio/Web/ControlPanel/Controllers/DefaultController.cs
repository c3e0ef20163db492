/*
 * Answers the Default action by sending the browser a temporary redirect to /Default.html.
 */
using System.Web.Mvc;
namespace MelteLio.Web.ControlPanel.Controllers
{
    public class DefaultController : Controller
    {
        public ActionResult Default()
        {
            return Redirect("/Default.html");
        }
    }
}
