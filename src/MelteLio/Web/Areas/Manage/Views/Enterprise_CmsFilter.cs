/*
 * Gates every action it decorates behind a licence check. Before the action runs, checkAuth
 * decrypts the two stored site keys from CmsConfig and sets the static isAuth flag when the
 * decoded record matches product 4 and the request host. onlineCheck then posts both keys to the
 * remote check service, which may order them wiped. If isAuth is still false and the URL is not
 * the registration action, the filter writes a standalone page with a key-entry form and ends the
 * response. The static fields are shared by every request and every instance in the process.
 */
namespace MelteLio.Web.Areas.Manage.Views
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Text;
    using System.IO;
    using MelteLio.Entities.Config;
    using System.Collections.Generic;
    using MelteLio.Common.Auth;
    using MelteLio.Entities;
    using MelteLio.Common.Utils;
    using MelteLio.Common.Helper;
    using MelteLio.Common.Utils.Net;
    using System.Web.Routing;


    /// <summary>
    /// 页面验证
    /// </summary>
    public class Enterprise_CmsFilter : ActionFilterAttribute
    {
        /// <summary>
        /// Product id a decoded licence record must carry for this filter to accept it.
        /// </summary>
        public const int productid = 4;

        /// <summary>
        /// 授权类型
        /// </summary>
        public static bool isAuth = false;
        
        /// <summary>
        /// 授权码
        /// </summary>
        public static int code = 0;
        
        /// <summary>
        /// 授权类型
        /// </summary>
        public static string moneytype = "";

        /// <summary>
        /// 授权码检查时间
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        /// <summary>
        /// 产品配置信息
        /// </summary>
        public CmsConfig CmsConfig()
        {
            // Config is read again on each call, and checkAuth and onlineCheck each call this more
            // than once per request.
            return MelteLio.Entities.Config.CmsConfig.Config();
        }

        /// <summary>
        /// 授权检查的筛选器
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // checkAuth must run before the test below because that test reads isAuth. onlineCheck
            // runs on every request, licensed or not, so each action makes one outbound HTTP call.
            checkAuth();
            onlineCheck();
            // 弹出授权功能链接
            Guid guid = Guid.NewGuid();
            // The RegCmsSystem exclusion lets the form's own POST reach its action; without it
            // that request would get this page back. isAuth is set false only in checkAuth's
            // catch, so a true value persists for later requests in the process.
            if (!isAuth && HttpContext.Current.Request.Url.ToString().IndexOf("RegCmsSystem") < 0)
            {
                string str = "";
                str += @"
<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
<head>
    <title>【学校网站内容管理系统 - 授权提醒】</title>
    <link href='/App_Themes/Skin_Manage/Default/auth.css' rel='stylesheet' />
</head>
<body>
    <div class='container header'>
        【学校网站内容管理系统 - 授权提醒】
    </div>
    <div class='container'>
        <p class='warn'>您访问的功能为【系统授权功能】，须授权之后才能使用。请按下面联系方式，联系我们进行授权后使用授权功能，谢谢。</p>
        <p>联系  QQ：100000</p>
        <p>联系电话：13800000000</p>
        <p>联系邮箱：<a href='mailto:mail@vendor.example'>mail@vendor.example</a></p>
        <p>联系微信：【扫码添加】<br /><img src='http://www.vendor.example/App_Themes/Skin_Site/School_Pre/images/user.png' style='width:200px;' /></p>
    </div>

    <div class='container header'>
        【学校网站内容管理系统 - 提交授权】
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
";
                // The onclick passes the textarea id built from the same guid, so the button reads
                // the textarea rendered on this page.
                string guidStr = "onclick=\"subreg('key_" + guid.ToString() + "')\"";
                // string.Format fills {0} with the guid and {1} with the onclick attribute. The
                // block above must hold no other braces, which is why the script, full of braces,
                // is appended after formatting.
                str = string.Format(str, guid.ToString(), guidStr);
                // In this verbatim string #syh stands for a double quote and is replaced at the
                // end. The script posts keyInfo to the registration action, parses the reply as
                // JSON and reloads the page two seconds after statusCode 200.
                str += @"
    <script>
        function subreg(key) {
            var keyInfo = $('#'+key).val();

            // 获取分类信息
            $.ajax({
                type: #syhPOST#syh,
                url: #syh/CmsConsole/RegCmsSystem/#syh,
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
                str += @"
</body>
</html>
";

                HttpContext.Current.Response.Write(str);
                // Ending the response here keeps the action and its view from running.
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// The remaining filter stages are left empty.
        /// </summary>
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
        }

        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
        }

        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
        }

        /// <summary>
        /// 检查授权标志
        /// </summary>
        public void checkAuth()
        {
            try
            {
                // The first key is decrypted with the shared DesKey. Guid.Parse throws unless the
                // result is a GUID, which sends control to the catch.
                string site_First_Key = EncryptHelper.DesDeCode(CmsConfig().Site_First_Key, EncryptHelper.DesKey);
                Guid guidTest = Guid.Parse(site_First_Key);
                // The first three characters of the decrypted first key replace every "com" in
                // DesKey, giving the key for the second value. This call throws if the decrypted
                // text is shorter than three characters.
                string site_First_Key_String = site_First_Key.Substring(0, 3);
                string EncKey = EncryptHelper.DesKey.Replace("com", site_First_Key_String);


                // The second key decrypts to the JSON form of an AuthInfo record.
                AuthInfo authInfo = Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(CmsConfig().Site_Second_Key, EncKey));
                string host = System.Web.HttpContext.Current.Request.Url.Host;
                // The product id must match, and the argument type must be "domain" in any letter
                // case.
                if (authInfo.F_CmsProductId == productid && authInfo.F_ArgType.ToLower() == "domain")
                {
                    if (authInfo.F_ArgValue.IndexOf(host) >= 0 || host == "localhost")
                    {
                        isAuth = true;
                        moneytype = authInfo.F_MoneyType.ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                // A decrypt failure, a non-GUID first key or a null field all end here. They are
                // logged and the flag is cleared.
                Log4netHelper.Error(ex.Message, ex);
                isAuth = false;
            }
        }

        /// <summary>
        /// 在线检查
        /// </summary>
        public void onlineCheck()
        {
            // Both stored encrypted keys are sent joined by a comma, the same form that
            // RegCmsSystem splits.
            String site_keycode = this.CmsConfig().Site_First_Key + "," + this.CmsConfig().Site_Second_Key;
            String isedc = checkAuthCode(site_keycode);
            // Only the exact reply "remove" overwrites both keys with "error" in config group 31.
            // Any other reply, including "false" or an empty body, leaves them unchanged.
            if (isedc != "true" && isedc == "remove")
            {
                // 清空授权信息
                T_KeyValueItem.UpdateConfig(31, "Site_First_Key", "error");
                T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", "error");                
            }
            // Records when the last online check ran. The log line uses hh, a 12-hour clock.
            authCheckDateTime = DateTime.Now;
            if (ConfigHelper.pcSite_Logs_Html) Log4netHelper.Monitor("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
        }
        /// <summary>
        ///  在线验证一下授权码是否可以使用。
        /// </summary>				
        public string checkAuthCode(String keyInfo)
        {
            // With the single entry, the loop produces "keycode=<value>" with no leading
            // ampersand.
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
            // The response body is read to the end as UTF-8 and returned unparsed. Callers compare
            // it with literal words such as "remove".
            var stream = new HttpClientHelper().GetResponse(HttpMethod.Post, "http://www.vendor.example/auth/FirstCheck", "", bs);
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            result = sr.ReadToEnd();
            sr.Close();
            return result;
        }
    }


}
