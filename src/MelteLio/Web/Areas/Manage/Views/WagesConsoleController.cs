/*
 * Controller for the wages console that accepts a licence key pair, checks it remotely and
 * locally, and stores it. RegCmsSystem first asks the remote service through checkAuthCode. It
 * then requires exactly two comma-separated parts and decodes them the way checkAuth does. On a
 * product-48 domain match it writes both parts to config group 1054 and calls
 * T_KeyValueItem.RemoveAll. Every outcome returns an AjaxModel serialized to JSON text, with
 * statusCode 200 for success and 300 for failure.
 */
using MelteLio.Common.Auth;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    [AdminAuthorize("", "", false)]
    public class WagesConsoleController : BaseWagesAdmin
    {

        /// <summary>
        /// 产品ID
        /// </summary>
        public new const int productid = 48;
        public const string sign = "WagesConsole_";

        public WagesConsoleController()
        {

        }

        /// <summary>
        /// 后台 - 提交授权
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult RegCmsSystem(string keyInfo)
        {
            AjaxModel result = new AjaxModel();

            // 添加授权验证
            string checkresult = checkAuthCode(keyInfo);
            // The remote check runs before the input is validated, so empty input is still posted.
            // Only "false" or "remove" reject here, and any other reply, including an unexpected
            // one, continues.
            if (checkresult == "false" || checkresult == "remove")
            {
                result.statusCode = 300;
                result.message = "密钥信息不存在。";
                return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
            }
            else
            {
                keyInfo = keyInfo.DefaultIsNullOrEmpty("");
                if (keyInfo == "")
                {
                    result.statusCode = 300;
                    result.message = "密钥信息异常。";
                    return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
                }

                // "a,b" yields two parts, while input with no comma or with extra commas is
                // rejected.
                var keys = keyInfo.Split(',');
                if (keys.Length != 2)
                {
                    result.statusCode = 300;
                    result.message = "密钥信息异常。";
                    return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
                }




                try
                {
                    var key = EncryptHelper.DesKey;
                    var skey = EncryptHelper.DesDeCode(keys[0], key);

                    // The second part's DES key is derived from the first three characters of the
                    // decrypted first part, as in checkAuth.
                    var nkey = EncryptHelper.DesKey.Replace("com", skey.Substring(0, 3));

                    var authInfo = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(keys[1], nkey));
                    var hostname = System.Web.HttpContext.Current.Request.Url.Host;
                    // Unlike checkAuth, this has no localhost exception, so the host must appear
                    // in F_ArgValue.
                    if (authInfo.F_CmsProductId == productid
                        && authInfo.F_ArgType.ToLower() == "domain"
                        && authInfo.F_ArgValue.IndexOf(hostname) >= 0)
                    {
                        T_KeyValueItem.UpdateConfig(1054, "Site_First_Key", keys[0]);
                        T_KeyValueItem.UpdateConfig(1054, "Site_Second_Key", keys[1]);

                        result.statusCode = 200;
                        result.message = "授权成功，请按F5刷新页面完成授权。";

                        // Runs after both keys are written and before the success response is
                        // returned.
                        T_KeyValueItem.RemoveAll();
                        return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        // Every failing condition appends its own text, so one message can list
                        // several causes.
                        string errorinfo = "";
                        if (authInfo.F_CmsProductId != productid)
                        {
                            errorinfo += ("产品类型校验失败。");
                        }
                        if (authInfo.F_ArgType.ToLower() != "domain")
                        {
                            errorinfo += ("校验类型校验失败，非指定的域名校验。");
                        }
                        if (authInfo.F_ArgValue.IndexOf(hostname) < 0)
                        {
                            errorinfo += ("域名校验失败，输入的域名和当前的域名不同，请联系软件供应商。");
                        }
                        result.statusCode = 300;
                        result.message = "授权信息校验失败，请联系管理员。授权异常信息：" + errorinfo;
                        return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
                    }
                }
                catch (Exception ex)
                {
                    // ex.Message is assigned and then replaced, so the client only sees the
                    // generic text.
                    result.message = ex.Message;
                    result.statusCode = 300;
                    result.message = "校验异常。";
                    return Json(MelteLio.Common.Helper.Json.ToJson(result), JsonRequestBehavior.AllowGet);
                }
            }
        }
        
        /// <summary>
        /// 校验授权信息
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public new string checkAuthCode(string keyInfo)
        {
            // Hides the base method. Both share the same form body, endpoint and raw-text reply.
            var data = new Dictionary<string, string>();
            data.Add("keycode", keyInfo);
            StringBuilder builder = new StringBuilder();
            bool setData = true;
            foreach (var item in data.Keys)
            {
                if (setData == false)
                {
                    builder.AppendFormat("&{0}={1}", item, data[item]);
                }
                else
                {
                    builder.AppendFormat("{0}={1}", item, data[item]);
                    setData = false;
                }
            }
            byte[] contentDataArr = Encoding.UTF8.GetBytes(builder.ToString());
            return new System.IO.StreamReader(new MelteLio.Common.Utils.Net.HttpClientHelper().GetResponse(MelteLio.Common.Utils.Net.HttpMethod.POST, "http://www.vendor.example/auth/FirstCheck", "", contentDataArr), Encoding.UTF8).ReadToEnd();
        }
    }
}
