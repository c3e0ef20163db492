/*
 * Serves the admin console's dashboard page and registers a product key for the site. Console puts
 * two article-count summaries from T_CmsModel into ViewData for its view. RegCmsSystem takes a
 * two-part comma-separated key and decrypts the first part with a fixed key. Three characters of
 * that result build the key for the second part, which parses into an AuthInfo. Only if its
 * product, check type and domain match the request are both parts written to config and
 * CmsConfig.Remove called. Every reply is a JSON-encoded AjaxModel string, with 200 for success
 * and 300 for any failure.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using Auth = MelteLio.Common.Auth;
using Helper = MelteLio.Common.Helper;
using Utils = MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views
{
    [AdminAuthorize("", "", false)]
    public class CmsConsoleController : BaseCmsAdmin
    {
        public const string sign = "CmsConsole_";

        /// <summary>
        /// 控制台
        /// </summary>
        /// <returns></returns>
        public ActionResult Console()
        {
            ViewData["GetCms_Count_Info"] = T_CmsModel.GetCms_Count_Info();
            ViewData["GetCms_Count_Info_ThisMonth"] = T_CmsModel.GetCms_Count_Info_ThisMonth();

            return View();
        }
        [HttpPost]
        public ActionResult RegCmsSystem(string keyInfo)
        {
            AjaxModel ajaxModel = new AjaxModel();
            string authInfo = checkAuthCode(keyInfo);
            // The key is turned away when the check returns either of these two values, before any
            // format checks run.
            if (authInfo == "false" || authInfo == "remove")
            {
                ajaxModel.statusCode = 300;
                ajaxModel.message = "密钥信息不存在。";
                return Json(Helper.Json.ToJson(ajaxModel, false), JsonRequestBehavior.AllowGet);
            }

            keyInfo = StringExpand.DefaultIsNullOrEmpty(keyInfo, "");
            if (keyInfo == "")
            {
                ajaxModel.statusCode = 300;
                ajaxModel.message = "密钥信息异常。";
                return Json(Helper.Json.ToJson(ajaxModel, false), JsonRequestBehavior.AllowGet);
            }
            else
            {
                // The key must split into exactly two parts, so "A,B" passes while "A" or "A,B,C"
                // are rejected.
                string[] keyInfoArray = keyInfo.Split(',');
                if (keyInfoArray.Length != 2)
                {
                    ajaxModel.statusCode = 300;
                    ajaxModel.message = "密钥信息异常。";
                    return Json(Helper.Json.ToJson(ajaxModel, false), JsonRequestBehavior.AllowGet);
                }
                else
                {
                    try
                    {
                        string desKey = Utils.EncryptHelper.DesKey;
                        // The first part decrypts to a product key, and its first three characters
                        // replace "com" in the base key to form the key for the second part. A
                        // product key shorter than three characters makes Substring throw, which
                        // the catch block below turns into a 300 reply.
                        string productKey = Utils.EncryptHelper.DesDeCode(keyInfoArray[0], desKey);
                        string desKey2 = Utils.EncryptHelper.DesKey.Replace("com", productKey.Substring(0, 3));
                        Auth.AuthInfo authInfoModel = Helper.Json.ToObject<Auth.AuthInfo>(Utils.EncryptHelper.DesDeCode(keyInfoArray[1], desKey2));

                        string domain = HttpContext.Request.Url.Host;//域名
                        // All three conditions must hold, with the type compared
                        // case-insensitively. The domain check is a substring match, so a value
                        // listing several hosts passes when the current host appears anywhere in
                        // it.
                        if (authInfoModel.F_CmsProductId == 4 && authInfoModel.F_ArgType.ToLower() == "domain" && authInfoModel.F_ArgValue.IndexOf(domain) >= 0)
                        {
                            // The two parts are stored still encrypted, exactly as submitted,
                            // under config group 31.
                            T_KeyValueItem.UpdateConfig(31, "Site_First_Key", keyInfoArray[0]);
                            T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", keyInfoArray[1]);

                            ajaxModel.statusCode = 200;
                            ajaxModel.message = "授权成功，请按F5刷新页面完成授权。";

                            // Runs only after both keys have been written.
                            CmsConfig.Remove();
                        
                            return Json(Helper.Json.ToJson(ajaxModel, false), JsonRequestBehavior.AllowGet);
                        }
                        else
                        {
                            // Every failed check adds its own text rather than stopping at the
                            // first, so the message names all mismatches together.
                            string exceptionInfo = "";
                            if(authInfoModel.F_CmsProductId != 4)
                            {
                                exceptionInfo += "产品类型校验失败。";
                            }
                            if (authInfoModel.F_ArgType.ToLower() != "domain")
                            {
                                exceptionInfo += "校验类型校验失败，非指定的域名校验。";
                            }
                            if (authInfoModel.F_ArgValue.IndexOf(domain) < 0)
                            {
                                exceptionInfo += "域名校验失败，输入的域名和当前的域名不同，请联系学校软件。";
                            }
                            ajaxModel.statusCode = 300;
                            ajaxModel.message = "授权信息校验失败，请联系管理员。授权异常信息：" + exceptionInfo;
                            return Json(Helper.Json.ToJson(ajaxModel, false), JsonRequestBehavior.AllowGet);
                        }
                    }
                    catch (Exception exp)
                    {
                        ajaxModel.message = exp.Message;
                        ajaxModel.statusCode = 300;
                        ajaxModel.message = "校验异常。";
                        return Json(Helper.Json.ToJson(ajaxModel,false), JsonRequestBehavior.AllowGet);
                    }
                }
            }
        }
    }
}
