/*
 * Action filter that runs the same licence check as the admin base before each filtered action,
 * but against product 48 and with its own static state. OnActionExecuting calls checkAuth and then
 * onlineCheck. If isAuth is still false and the URL is not the RegCmsSystem endpoint, it writes a
 * complete licence-reminder page into the response and ends it, so the action never runs. The
 * page's script posts the pasted key pair to /WagesConsole/RegCmsSystem/ and reloads after a
 * success. The other three overrides do nothing.
 */
using MelteLio.Common.Auth;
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
    public class Enterprise_WagesFilter : ActionFilterAttribute
    {
        
        /// <summary>
        /// 产品ID
        /// </summary>
        public const int productid = 48;
        /// <summary>
        /// These statics belong to this filter class and are separate from the BaseWagesAdmin
        /// fields of the same names. They are shared across all requests.
        /// </summary>
        public static bool isAuth = false;
        public static int code = 0;
        public static string moneytype = "";
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        /// <summary>
        /// Loads the config on every call, and checkAuth and onlineCheck each call it twice.
        /// </summary>
        public WagesConfig Config()
        {
            return WagesConfig.Config();
        }

        /// <summary>
        /// 在 Controller 当中的 Action 执行之前执行 
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            checkAuth();
            onlineCheck();
            // A fresh GUID gives the textarea a unique id, and the same id is passed to subreg in
            // the button's onclick.
            string rand = Guid.NewGuid().ToString();

            // The registration endpoint is exempt so the page's submit can reach the controller
            // while the site is unlicensed. The test is a case-sensitive substring match on the
            // full URL.
            if (!isAuth && HttpContext.Current.Request.Url.ToString().IndexOf("RegCmsSystem") < 0)
            {
                string html = "";
                // The template goes through string.Format with {0} as the random id and {1} as the
                // onclick attribute. Any literal brace added to it must be doubled.
                html += string.Format(@"
<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
<head>
    <title>【学校工资管理系统 - 授权提醒】</title>
    <link href='/App_Themes/Skin_Manage/Default/auth.css' rel='stylesheet' />
</head>
<body>
    <div class='container header'>
        【学校工资管理系统 - 授权提醒】
    </div>
    <div class='container'>
        <p class='warn'>您访问的功能为【系统授权功能】，须授权之后才能使用。请按下面联系方式，联系我们进行授权后使用授权功能，谢谢。</p>
        <p>联系  QQ：10000</p>
        <p>联系电话：400-000-0000</p>
        <p>联系邮箱：<a href='mailto:mail@vendor.example'>mail@vendor.example</a></p>
        <p>联系微信：【扫码添加】<br /><img src='http://www.vendor.example/App_Themes/Skin_Site/School_Pre/images/user.png' style='width:200px;' /></p>
    </div>

    <div class='container header'>
        【学校工资管理系统 - 提交授权】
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
", rand, "onclick=\"subreg('key_" + rand + "')\"");


                // The script is kept out of string.Format because its braces would break the
                // format. Inside the verbatim string each "#syh" stands for a double quote and is
                // swapped in afterwards. The handler reports statusCode 200 as success and reloads
                // after 2 seconds, and reports 300 as failure.
                html += @"
    <script>
        function subreg(key) {
            var keyInfo = $('#'+key).val();

            // 获取分类信息
            $.ajax({
                type: #syhPOST#syh,
                url: #syh/WagesConsole/RegCmsSystem/#syh,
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
".Replace("#syh","\"");


                html += @"
</body>
</html>
";

                // Response.End stops the request after the page is written, so the controller
                // action is skipped.
                HttpContext.Current.Response.Write(html);
                HttpContext.Current.Response.End();
            }

        }

        /// <summary>
        /// 在调用相应 Action 方法之后被调用。
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
        }

        /// <summary>
        /// 在所调用 Action 方法的 ViewResult 对象执行之前被调用。 
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
        }

        /// <summary>
        /// 在所调用 Action 方法的 ViewResult 对象执行之后被调用。
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
        }


        /// <summary>
        /// 网站授权验证
        /// </summary>
        public void checkAuth()
        {
            try
            {
                // The decoding here matches BaseWagesAdmin.checkAuth: DES with the fixed key, then
                // a GUID check, then a derived key for the second part.
                string keyId = EncryptHelper.DesDeCode(Config().Site_First_Key, EncryptHelper.DesKey);

                Guid keyid = Guid.Parse(keyId);

                string nkey = EncryptHelper.DesKey.Replace("com", keyId.Substring(0, 3));

                var authInfo = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(Config().Site_Second_Key, nkey));
                var hostname = HttpContext.Current.Request.Url.Host;
                // productid here is 48, so keys issued for the base class's product 7 do not
                // authorise through this filter.
                if (authInfo.F_CmsProductId == productid && authInfo.F_ArgType.ToLower() == "domain")
                {
                    if (authInfo.F_ArgValue.IndexOf(hostname) >= 0
                        || hostname == "localhost")
                    {
                        isAuth = true;
                        moneytype = authInfo.F_MoneyType.ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the base class, the exception is logged before isAuth is cleared.
                Log4netHelper.Error(ex.Message, ex);
                isAuth = false;
            }
        }

        /// <summary>
        /// 记录授权
        /// </summary>
        public void onlineCheck()
        {
            string keyinfo = Config().Site_First_Key + "," + Config().Site_Second_Key;

            string rs = checkAuthCode(keyinfo);
            // Only a "remove" reply replaces the stored keys with "error". The timestamp below is
            // updated in every case.
            if (rs != "true")
            {
                if (rs == "remove")
                {
                    T_KeyValueItem.UpdateConfig(31, "Site_First_Key", "error");
                    T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", "error");
                }
            }

            authCheckDateTime = DateTime.Now;
            if (ConfigHelper.pcSite_Logs_Html)
            {
                Log4netHelper.Monitor("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
            }
        }

        public string checkAuthCode(string keyInfo)
        {
            // Posts "keycode=<first>,<second>" to the remote check service and returns the raw
            // reply text.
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
