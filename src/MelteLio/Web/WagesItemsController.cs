/*
 * Shows one pay-detail record to the user it belongs to. Detail looks the record up by its guid
 * and checks that its F_UserId equals the userId argument. It then hands the record and any error
 * text to the Detail view under basePath.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Entities;


namespace MelteLio.Web
{
    /// <summary>
    /// 薪酬明细控制器
    /// </summary>
    [WagesFilter]
    public class WagesItemsController : WagesBaseController
    {
        /// <summary>
        /// 基础路径
        /// </summary>
        public string basePath = "~/Views/School_Wages/Views/";

        /// <summary>
        /// 薪酬明细详情
        /// </summary>
        /// <returns></returns>
        [OutputCache(CacheProfile = "Cache_Basic")]
        public ActionResult Detail(int userId, string detailGuid)
        {
            string errorInfo = "";
            var list = T_WagesItems.Find("F_Guid", detailGuid.DefaultIsNullOrEmpty(Guid.Empty));
            if (list == null)
            {
                errorInfo = "未找到对应记录。";
            }
            else if (list.F_UserId != userId)
            {
                errorInfo = "参数信息异常，非匹配的用户信息。";
            }

            // The record goes into ViewData even when the user ids differ, so only errorInfo marks
            // the mismatch; it stays empty when the record is found and matches.
            ViewData["data"] = list;
            ViewData["errorInfo"] = errorInfo;

            return View(basePath + "WagesItems/Detail.cshtml");
        }
    }
}
