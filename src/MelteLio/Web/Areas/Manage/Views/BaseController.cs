/*
 * Root controller for the Manage area: its MvcFilter and MvcErrorFilter attributes apply to every
 * derived controller. Its constructor puts the site configuration into ViewData and sets the page
 * title and resource version in ViewBag before any action runs.
 */
using MelteLio.Common.Expand;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using MelteLio.Entities.Common.Attribute;
using System;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using MelteLio.Entities.Common;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 后台管理基类
    /// 任何后台管理视图继承这个都会触发重写的方法。
    /// </summary>
    [MelteLio.Entities.Common.Attribute.MvcFilter]
    [MvcErrorFilter]
    public class BaseController : Controller
    {
        public BaseController()
        {
            SystemConfig sysConfig = SystemConfig.Config();
            ViewData["SystemConfig"] = sysConfig;
            #region 加载公用视图数据
            ViewBag.Title = sysConfig.System_Site_Name;
            ViewBag.Version = ConfigHelper.Resource_Version;
            #endregion
        }
    }
}
