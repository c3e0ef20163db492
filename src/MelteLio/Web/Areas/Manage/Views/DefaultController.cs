/*
 * Renders the admin home page's default view, with no model or view data of its own.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 系统首页
    /// </summary>
    public class DefaultController : BaseController
    {
        /// <summary>
        /// 首页
        /// </summary>
        public ActionResult Default()
        {
             return View();
        }
       

    }
}
