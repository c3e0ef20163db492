/*
 * Renders the manage area's control panel, loading two count summaries from T_User and building
 * the view path from basepath plus the template name in ViewData.
 */
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class SystemCommonController : BaseSystemAdmin
    {
        #region 01 首页

        /// <summary>
        /// 控制面板
        /// </summary>
        [Enterprise_SystemFilter]
        public ActionResult ControlPanel()
        {
            // Called before the view path is built, which reads ViewData["Template"].
            Detail_Arg_Pre();

            ViewData["CountInfo"] = T_User.Get_System_ControlPanel_CountInfo(false);
            // Same call with the flag set to true, stored separately under CountInfo30.
            ViewData["CountInfo30"] = T_User.Get_System_ControlPanel_CountInfo(true);

            return View(basepath + ViewData["Template"] + "/ControlPanel.cshtml");
        }

        #endregion 01 首页

        #region 配置变量区

        /// <summary>
        /// Template name and "/ControlPanel.cshtml" are appended to this root when resolving the
        /// view.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemCommon/";
        #endregion 配置变量区
    }
}
