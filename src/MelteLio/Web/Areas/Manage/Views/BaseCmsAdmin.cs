/*
 * Gates admin pages derived from this class behind a license check that runs on each construction.
 * checkAuth decrypts the two stored site keys and accepts them when they name this product and the
 * request host appears in the licensed domain value, or the host is localhost. onlineCheck then
 * sends the same keys to a remote checker, which can have them overwritten in config. Results live
 * in static fields, so they are shared by all instances and requests. While unlicensed, the
 * constructor writes a key-entry form and ends the response, except on URLs containing
 * RegCmsSystem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using MelteLio.Common;
using MelteLio.Common.Auth;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Common.Utils.Net;
using MelteLio.Entities;
using MelteLio.Entities.Config;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// cms 第三部分初始化 授权数据
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class BaseCmsAdmin : BaseAdmin
    {
        /// <summary>
        /// Product id the decrypted license must carry for checkAuth to accept it.
        /// </summary>
        public const int productid = 4;

        /// <summary>
        /// Static and shared process-wide; checkAuth sets it true on a match and false only when
        /// something throws, so a plain mismatch leaves the earlier value in place.
        /// </summary>
        public static bool isAuth = false;
        public static int code = 0;

        public static string moneytype = "";

        /// <summary>
        /// Starts a year in the past; onlineCheck overwrites it with the time of each online check.
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        public CmsConfig CmsConfig = CmsConfig.Config();

        public BaseCmsAdmin()
        {
            ViewData["CmsConfig"] = CmsConfig;

            // Both checks run before isAuth is read, so the view flag reflects this construction's
            // check.
            initData();

            ViewData["isAuth"] = isAuth;

            // Random suffix gives the textarea a unique id, which the button's onclick passes to
            // subreg.
            string rstr = Guid.NewGuid().ToString();

            // Skipping the gate for RegCmsSystem keeps the endpoint that the form posts to
            // reachable while unlicensed.
            if (!isAuth && System.Web.HttpContext.Current.Request.Url.ToString().IndexOf("RegCmsSystem") < 0)
            {
                string htmlStr = $@"
<div class='noauthinfo'>
    <span>请先进行授权</span>
    </br>
    <span>请先进行授权，授权申请链接。<a href='http://www.authvendor.example/authapply/?isdomain=true' target='_blank'>只需2步，2分钟内快速完成授权</a></span></br>
    <span>授权步骤：</span></br>
    <span>1：去官网注册获取授权码</span></br>
    <span>2：复制授权码到下面的输入框，提交授权后刷新页面完成授权。</span></br>
    <div>
        <textarea id='key_{rstr}' rows='8' cols ='20' ></textarea></br>
        <button id='tousercenter' type='button' {"onclick=\"subreg('key_" + rstr + "')\""}>提交授权</button>
    </div>
</div>";

                // Every #syh in this verbatim string becomes a double quote through the Replace at
                // its end; on status 200 the script reloads the page two seconds later.
                htmlStr += @"
    <script src='/App_Scripts/Jquery/jquery-2.1.4.min.js'></script>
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
                System.Web.HttpContext.Current.Response.Write(htmlStr);
                // Ending the response here means only the form reaches the browser.
                System.Web.HttpContext.Current.Response.End();
            }
        }

        public void initData()
        {
            //先验证授权码的合法性
            checkAuth();

            onlineCheck();
        }

        public void checkAuth()
        {
            try
            {
                // 截取产品授权id
                var first_key = EncryptHelper.DesDeCode(CmsConfig.Site_First_Key, EncryptHelper.DesKey);

                // Site_First_Key must decrypt to a GUID string; otherwise Parse throws and the
                // catch clears isAuth.
                Guid.Parse(first_key);

                // The second key's DES key comes from the first: the text com in DesKey is
                // replaced by the first three characters of the decrypted GUID.
                var dkey = EncryptHelper.DesKey.Replace("com", first_key.Substring(0, 3));
                var authInfo = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(CmsConfig.Site_Second_Key, dkey));

                var reqUrl = System.Web.HttpContext.Current.Request.Url.Host;

                // 授权构架一样代码复用，通过id对应分离
                if (authInfo.F_CmsProductId == productid && authInfo.F_ArgType.ToLower() == "domain")
                {
                    if (authInfo.F_ArgValue.IndexOf(reqUrl) >= 0 || reqUrl == "localhost")
                    {
                        isAuth = true;
                        moneytype = authInfo.F_MoneyType.ToLower();
                    }
                }
            }
            catch (Exception)
            {
                // Reached on any decryption, parsing or null-field failure.
                isAuth = false;
            }
        }

        /// <summary>
        /// 是否可以检测在线授权码
        /// </summary>
        public void onlineCheck()
        {
            // 检测用户是否在线注册
            string keyInfo = CmsConfig.Site_First_Key + "," + CmsConfig.Site_Second_Key;

            // Both encrypted keys go to the remote checker joined by a comma, exactly as stored.
            string returnMeg = checkAuthCode(keyInfo);

            if (returnMeg != "true")
            {
                // Only the reply remove acts; any other reply that is not true is ignored.
                if (returnMeg == "remove")
                {
                    // 清楚授权码数据
                    T_KeyValueItem.UpdateConfig(31, "Site_First_Key", "error");
                    T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", "error");
                }
            }

            // Updated whatever the reply was.
            authCheckDateTime = DateTime.Now;

            if (ConfigHelper.pcSite_Logs_Html)
            {
                Log4netHelper.Monitor("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
            }
        }

        /// <summary>
        /// 在线检测授权码
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public string checkAuthCode(string keyInfo)
        {
            string url = "http://www.authvendor.example/FirstCheck";

            var param = new Dictionary<string, string>();
            param.Add("keycode", keyInfo);

            StringBuilder builder = new StringBuilder();
            //拼接字符串
            bool oneblank = true;
            // With the single parameter this yields keycode=<keys>; any later parameter would be
            // prefixed with an ampersand.
            foreach (var key in param.Keys)
            {
                if (!oneblank)
                    builder.AppendFormat("&{0}={1}", key, param[key]);
                else
                {
                    builder.AppendFormat("{0}={1}", key, param[key]);
                    oneblank = false;
                }
            }

            var data = Encoding.UTF8.GetBytes(builder.ToString());//默认为utf-8格式

            HttpClientHelper helper = new HttpClientHelper();

            // The encoded body is sent with a GET; the reply is read fully as UTF-8 and returned
            // as raw text, which onlineCheck compares whole.
            var serverResponse = helper.GetResponse(HttpMethod.Get, url, "", data);

            var result = new System.IO.StreamReader(serverResponse, Encoding.UTF8).ReadToEnd();
            return result;
        }


    }
}
