/*
 * Renders the wages control panel in the management area. It runs Detail_Arg_Pre, puts the current
 * WagesConfig into ViewData, and picks the Razor view from basepath plus the Template value.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using MelteLio.Web.Areas.Manage.Views;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class WagesCommonController : BaseWagesAdmin
    {
        /// <summary>
        ///  后台 - 控制面板
        /// </summary>
        /// <returns></returns>
        [Enterprise_WagesFilter]
        public ActionResult ControlPanel()
        {
            Detail_Arg_Pre();
            ViewData["WagesConfig"] = MelteLio.Entities.Config.WagesConfig.Config();
            // ViewData["Template"] is not set in this action, so it must already be present once
            // Detail_Arg_Pre has run; ToString throws if it is missing.
            return View(basepath + ViewData["Template"].ToString() + "/ControlPanel.cshtml");
        }
    
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Wages/WagesCommon/";
        
    }
}
