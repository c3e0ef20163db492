/*
 * Handles the AJAX submission from the licence page that the system filter shows. RegCmsSystem
 * first asks the remote service about the submitted key pair, then splits and decrypts it the way
 * the filter does. It stores both parts in config only when the decoded record names product 1058
 * and the current host. Every outcome is returned as a JSON-serialised AjaxModel string with
 * statusCode 200 for success or 300 for failure.
 */
namespace MelteLio.Web.Areas.Manage.Views
{
    using System;
    using System.Web.Mvc;
    using System.IO;
    using System.Text;
    using MelteLio.Common.Utils.Net;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Web.Areas.Manage.Views.Base;
using MelteLio.Entities.Config;
    using MelteLio.Common.Expand;
using MelteLio.Common.Auth;
    using MelteLio.Common.Helper;
using System.Collections.Generic;
    using System.Web;

    [AdminAuthorize("", "", false)]
    public class SystemConsoleController:BaseSystemAdmin
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public const int productid = 1058;

        #region 配置信息
        /// <summary>
        /// Prefix constant for this controller.
        /// </summary>
        public const string sign = "SystemConsole_";
        #endregion

        #region 提交授权信息
        [HttpPost]
        public ActionResult RegCmsSystem(string keyInfo)
        {
            AjaxModel aModel = new AjaxModel();

            // The remote check runs before the null and format checks. A reply of "false" or
            // "remove" rejects the key; any other reply, including an empty one, lets processing
            // continue.
            String isedc = checkAuthCode(keyInfo);
            if (isedc == "false" || isedc == "remove")
            {
                aModel.statusCode = 300;
                aModel.message = "密钥信息不存在。";
                return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);
            }

            // The value is normalised with "" as the default, and an empty result is rejected
            // below.
            keyInfo = keyInfo.DefaultIsNullOrEmpty("");

            // 检验是否为空。
            if (keyInfo == "")
            {
                aModel.statusCode = 300;
                aModel.message = "密钥信息异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);
            }

            // 分开信息
            string[] keyArray = keyInfo.Split(',');
            // 检查格式
            if (keyArray.Length != 2)
            {
                aModel.statusCode = 300;
                aModel.message = "密钥信息异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);
            }

            try
            {
                string keyEnc = EncryptHelper.DesKey;
                // Same derivation as the filter: the first part is decrypted with DesKey, and its
                // first three characters replace "com" to form the key for the second part. Here
                // there is no GUID check and no localhost exemption.
                string site_First_Key_Info = EncryptHelper.DesDeCode(keyArray[0], keyEnc);
                string site_First_Key_String = EncryptHelper.DesKey.Replace("com", site_First_Key_Info.Substring(0, 3));
                AuthInfo authInfo = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(keyArray[1], site_First_Key_String));
                string host = HttpContext.Request.Url.Host;
                // 检查域名，域名必须是绑定域名。
                if (authInfo.F_CmsProductId == productid && authInfo.F_ArgType.ToLower() == "domain" && authInfo.F_ArgValue.IndexOf(host) >= 0)
                {
                    // The accepted pair is saved under config group 3, and RemoveAll runs after
                    // both keys are written.
                    T_KeyValueItem.UpdateConfig(3, "Site_First_Key", keyArray[0]);
                    T_KeyValueItem.UpdateConfig(3, "Site_Second_Key", keyArray[1]);
                    aModel.statusCode = 200;
                    aModel.message = "授权成功，请按F5刷新页面完成授权。";
                    T_KeyValueItem.RemoveAll();
                    return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);
                }
                else
                {
                    string message = "";

                    // Each failed condition appends its own text, so one reply can list several
                    // failures. A null F_ArgType or F_ArgValue throws and lands in the catch.
                    if (authInfo.F_CmsProductId != productid) message += "产品类型校验失败。";

                    if (authInfo.F_ArgType.ToLower() != "domain") message += "校验类型校验失败，非指定的域名校验。";

                    if (authInfo.F_ArgValue.IndexOf(host) < 0) message += "域名校验失败，输入的域名和当前的域名不同，请联系软件提供商。";
                    aModel.statusCode = 300;
                    aModel.message = "授权信息校验失败，请联系管理员。授权异常信息：" + message;
                    return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);
                }
            }
            catch (Exception ex)
            {
                // The exception text is overwritten by the generic message, so the client never
                // sees it.
                aModel.message = ex.Message;
                aModel.statusCode = 300;
                aModel.message = "校验异常。";
                return Json(MelteLio.Common.Helper.Json.ToJson(aModel, false), JsonRequestBehavior.DenyGet);                
            }

        }


        /// <summary>
        ///  在线验证一下授权码是否可以使用。
        /// </summary>				
        public string checkAuthCode(String keyInfo)
        {
            // With one parameter, the body is "keycode=" plus the submitted value.
            Dictionary<String, String> parames = new Dictionary<String, String>();
            parames.Add("keycode", keyInfo);
            string result = "";
            StringBuilder chks = new StringBuilder();
            bool first = true;
            foreach (String key in parames.Keys)
            {
                if (first)
                {
                    chks.AppendFormat("{0}={1}", key, parames[key]);
                    first = false;
                }
                else
                {
                    chks.AppendFormat("&{0}={1}", key, parames[key]);
                }
            }
            var bs = Encoding.UTF8.GetBytes(chks.ToString());
            // The reply text is returned raw and compared against "false" and "remove".
            var stream = new HttpClientHelper().GetResponse(HttpMethod.Post, "http://www.vendor.example/auth/FirstCheck", "", bs);
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            result = sr.ReadToEnd();
            sr.Close();
            return result;
        }
        #endregion
    }
}
