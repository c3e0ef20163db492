/*
 * Renders the CMS control panel page: after Detail_Arg_Pre prepares the shared ViewData, the
 * action adds the CMS configuration and two count summaries, one overall and one for the current
 * month, and then renders ControlPanel.cshtml from the folder named by basepath plus the ViewData
 * Template value.
 */
using System.Web.Mvc;
using MelteLio.Entities.Config;
using MelteLio.Common.Model;
using MelteLio.Common.Helper;
using MelteLio.Common.Enums;

using MelteLio.Entities;
using MelteLio.Common.Expand;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Cms资讯首页
    /// </summary>
    public class CmsCommonController : BaseCmsAdmin
    {
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsCommon/";

        #region 01 栏目控制面板（首页）
        /// <summary>
        /// 文章 - 栏目控制面板（首页）
        /// </summary>
        /// <returns></returns>
        [Enterprise_CmsFilter]
        public ActionResult ControlPanel()
        {
            this.Detail_Arg_Pre();
            ViewData["CmsConfig"] = CmsConfig.Config();
            ViewData["GetCms_Count_Info"] = T_CmsModel.GetCms_Count_Info();
            ViewData["GetCms_Count_Info_ThisMonth"] = T_CmsModel.GetCms_Count_Info_ThisMonth();
            return View(basepath + ViewData["Template"] + "/ControlPanel.cshtml");
        }

        #endregion
    }
}
