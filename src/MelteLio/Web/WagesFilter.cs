/*
 * Implements an MVC action filter that checks the license before every filtered action. It
 * recomputes the static license state from the SystemConfig keys, then posts those keys to a
 * remote endpoint. While unlicensed, and outside RegCmsSystem URLs, it writes a full HTML page
 * with contact details and a key form, then ends the response. It shares the decryption scheme of
 * the base controller but checks a different product id. Unlike the base controller, it never sets
 * isAuth false on a domain mismatch and never limits how often the remote check runs. All state
 * lives in static fields shared by every filter instance.
 */
using MelteLio.Common.Auth;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Common.Utils.Net;
using MelteLio.Entities;
using MelteLio.Entities.Config;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web
{
    /// <summary>
    /// 授权校验过滤器
    /// </summary>
    public class WagesFilter : ActionFilterAttribute
    {
        /// <summary>
        /// MVC产品ID
        /// </summary>
        public const int productid = 1058;

        /// <summary>
        /// 检验授权
        /// </summary>
        public static bool isAuth = false;
        /// <summary>
        /// 授权码状态
        /// </summary>
        public static int code = 0;
        /// <summary>
        /// 授权类型
        /// </summary>
        public static string moneytype = "";
        /// <summary>
        /// 授权核验时间
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        public SystemConfig Config()
        {
            // Each call fetches SystemConfig.Config() again; checkAuth and onlineCheck each call
            // it twice.
            return SystemConfig.Config();
        }

        /// <summary>
        /// 执行执行之前
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The local decode runs before the remote check, so a "remove" answer only affects the
            // next request.
            this.checkAuth();
            // There is no interval gate here, so every filtered action makes a remote POST.
            this.onlineCheck();
            string divId = Guid.NewGuid().ToString();
            // RegCmsSystem URLs pass so the key form's submission endpoint stays usable while
            // unlicensed.
            if (!isAuth && HttpContext.Current.Request.Url.ToString().IndexOf("RegCmsSystem") < 0)
            {
                //授权调用框
                string lbshtml = "";
                lbshtml += string.Format(@"
<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
<head>
    <title>【学校内核管理系统 - 授权提醒】</title>
    <link href='/App_Themes/Skin_Manage/Default/auth.css' rel='stylesheet' />
</head>
<body>
    <div class='container header'>
        【学校内核管理系统 - 授权提醒】
    </div>
    <div class='container'>
        <p class='warn'>您访问的功能为【系统授权功能】，须授权之后才能使用。请按下面联系方式，联系我们进行授权后使用授权功能，谢谢。</p>
        <p>联系  QQ：10000001</p>
        <p>联系电话：13800000000</p>
        <p>联系邮箱：<a href='mailto:mail@license-vendor.example'>mail@license-vendor.example</a></p>
        <p>联系微信：【扫码添加】<br /><img src='http://www.license-vendor.example/App_Themes/Skin_Site/School_Pre/images/user.png' style='width:200px;' /></p>
    </div>

    <div class='container header'>
        【学校内核管理系统 - 提交授权】
    </div>
    <div class='container'>
        <span>授权步骤：</span></br>
        <span>复制获取到的授权码到下面的输入框，提交授权后刷新页面完成授权。</span></br>
        <div>
        <textarea id='key_{0}' rows='8' cols ='20' ></textarea></br>
        <button id='tousercenter' type='button' {1}>提交授权</button>
        </div>
    </div>
    <script src='/App_Scripts/Jquery/jquery-2.1.4.min.js'></script>
", divId, "onclick=\"subreg('key_" + divId + "')\"");

                // "#syh" becomes a double quote; the form posts to /SystemConsole/RegCmsSystem/
                // and reloads after statusCode 200.
                lbshtml += @"
    <script>
        function subreg(key) {
            var keyInfo = $('#'+key).val();

            // 获取分类信息
            $.ajax({
                type: #syhPOST#syh,
                url: #syh/SystemConsole/RegCmsSystem/#syh,
                data: #syhkeyInfo=#syh + keyInfo,
                success: function (data) {
                    console.log(data);
                    var result = $.parseJSON(data);
                    if (result != null && result != undefined) {
                        if (result.statusCode === 200) {
                            alert(#syh[成功]#syh + result.message);
                            setTimeout(#syhlocation.reload();#syh, 2000)
                        }
                        if (result.statusCode === 300) {
                            alert(#syh[失败]#syh + result.message)
                        }
                    }
                },
                error: function (data) {
                    alert('数据提交失败，请联系管理员。')
                }
            });
        }
    </script>
".Replace("#syh", "\"");

                lbshtml += @"
</body>
</html>
";
                //输出内容
                HttpContext.Current.Response.Write(lbshtml);
                // Ending the response here keeps the action from running.
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// 方法执行之后
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
        }

        /// <summary>
        /// 结果执行之前
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
        }

        /// <summary>
        /// 执行处理结束
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
        }

        /// <summary>
        /// 核验信息授权
        /// </summary>
        public void checkAuth()
        {
            try
            {
                // The first key must decode to a GUID; otherwise the parse throws into the catch.
                string siteFirKey = EncryptHelper.DesDeCode(this.Config().Site_First_Key, EncryptHelper.DesKey);
                Guid guid = Guid.Parse(siteFirKey);
                // The second key's DES key is derived by replacing "com" in DesKey with the GUID's
                // first three characters.
                string sssd = EncryptHelper.DesKey.Replace("com", siteFirKey.Substring(0, 3));

                AuthInfo authInfo = Json
                    .ToObject<AuthInfo>(
                        EncryptHelper.DesDeCode(this.Config().Site_Second_Key,
                        sssd));

                string domainName = System.Web.HttpContext.Current.Request.Url.Host;

                // isAuth is only ever set true here; a mismatch leaves both isAuth and moneytype
                // as they were, so only an exception in this method clears a previous true.
                if (authInfo.F_CmsProductId == productid
                    && authInfo.F_ArgType.ToLower() == "domain")
                {
                    // Same substring host match as the controller: the host only has to appear
                    // somewhere in F_ArgValue, and localhost always passes.
                    if (authInfo.F_ArgValue.IndexOf(domainName) >= 0 || domainName == "localhost")
                    {
                        isAuth = true;
                        moneytype = authInfo.F_MoneyType.ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                // Decode, parse or null-field failures reset isAuth to false.
                Log4netHelper.Error(ex.Message, ex);
                isAuth = false;
            }
        }
        /// <summary>
        /// 联网核对验证信息是否已经离开预期
        /// </summary>
        public void onlineCheck()
        {
            // Sends the raw encrypted keys, comma-joined, on every call.
            string key = this.Config().Site_First_Key + "," + this.Config().Site_Second_Key;
            string result = checkAuthCode(key);
            if (result != "true")
            {
                // 如果授权信息返回的是删除，就重置授权信息
                if (result == "remove")
                {
                    // Overwrites the stored keys so later decoding fails; unlike the controller
                    // version, the CMS config cache is not cleared.
                    T_KeyValueItem.UpdateConfig(31, "Site_First_Key", "error");
                    T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", "error");
                }
            }
            // The timestamp is recorded even when the answer is "remove" or unexpected, and it is
            // logged only when pcSite_Logs_Html is on.
            authCheckDateTime = DateTime.Now;
            // 授权记录
            if (ConfigHelper.pcSite_Logs_Html)
            {
                Log4netHelper.Monitor("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
                
            }
        }

        /// <summary>
        /// 远程开始授权检验
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public string checkAuthCode(string  keyInfo)
        {
            // Produces the body "keycode=<keyInfo>" without URL encoding.
            var postData = new Dictionary<string, string>();
            postData.Add("keycode", keyInfo);
            StringBuilder sb = new StringBuilder();
            bool isFist = true;
            foreach (string key in postData.Keys)
            {
                if (!isFist)
                {
                    sb.AppendFormat("&{0}={1}", key, postData[key]);
                }
                else
                {
                    sb.AppendFormat("{0}={1}", key, postData[key]);
                    isFist = false;
                }
            }

            byte[] data = Encoding.UTF8.GetBytes(sb.ToString());

            // The full UTF-8 response body is the returned status string.
            StreamReader sr = new StreamReader(new HttpClientHelper().
                GetResponse(
                HttpMethod.POST,
                "http://www.license-vendor.example/auth/FirstCheck", "",
                data
                ), Encoding.UTF8);

            return sr.ReadToEnd();
        }

    }

}
