/*
 * Renders a set of parameterless GET pages under the JUI route, each action only returning the
 * view that shares its name; no state is shared and the actions can be called in any order.
 */
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// The attribute sits on the class, so its check covers every action below, including any
    /// action added later.
    /// </summary>
    [AdminAuthorize]
    public class JUIController : Controller
    {

         //
        // GET: /JUI/Button/

        public ActionResult Button()
        {
            // View() with no name looks up the view by action name, so renaming a method changes
            // which view file is found.
            return View();
        }
         //
        // GET: /JUI/CheckBox/

        public ActionResult CheckBox()
        {
            return View();
        }
         //
        // GET: /JUI/DatePicker/

        public ActionResult DatePicker()
        {
            return View();
        }
         //
        // GET: /JUI/Editor/

        public ActionResult Editor()
        {
            return View();
        }
         //
        // GET: /JUI/TextBox/

        public ActionResult TextBox()
        {
            return View();
        }
         //
        // GET: /JUI/TextBoxMoreTag/

        public ActionResult TextBoxMoreTag()
        {
            return View();
        }
         //
        // GET: /JUI/Tree/

        public ActionResult Tree()
        {
            return View();
        }
        //
        // GET: /JUI/Pannel/

        public ActionResult Pannel()
        {
            // The route and the view lookup both use Pannel exactly as spelled, so the view file
            // must carry that name.
            return View();
        }
        //
        // GET: /JUI/Dialog/

        public ActionResult Dialog()
        {
            return View();
        }
        //
        // GET: /JUI/Alert/

        public ActionResult Alert()
        {
            return View();
        }
        //
        // GET: /JUI/Table/

        public ActionResult Table()
        {
            return View();
        }
        //
        // GET: /JUI/Accordion/

        public ActionResult Accordion()
        {
            return View();
        }
        //
        // GET: /JUI/BaiduMap/

        public ActionResult BaiduMap()
        {
            return View();
        }

    }
}
