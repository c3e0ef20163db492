/*
 * Serves as the base MVC controller that prepares each page and gates each request before any
 * action runs. Its constructor fills view data with the site SEO values and the resource version.
 * It then ends the response early for a closed site or a listed client IP, and otherwise
 * recomputes the license state. checkAuth decrypts the two configured keys into an AuthInfo and
 * sets the static isAuth and moneytype, which every controller instance shares. onlineCheck posts
 * both keys to a remote endpoint at most about once a day and, on a "remove" answer, overwrites
 * the stored keys. When unlicensed outside RegCmsSystem URLs, the constructor writes a
 * key-submission form and ends the response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Auth;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Common.Utils.Net;
using MelteLio.Entities;
using MelteLio.Entities.Config;

namespace MelteLio.Web
{
    /// <summary>
    /// 描述：直接进入的根控制器
    /// 说明：所有涉及内容展示的地址对应的控制器都必须继承此控制器。
    /// </summary>
    public class WagesBaseController : Controller
    {
        /// <summary>
        /// 装载员工系统模块的产品ID
        /// </summary>
        public const int productid = 4;
        /// <summary>
        /// 需要在数据库里面手动添加一个数据项用于存储加密后的授权信息，这是那个产品的产品ID
        /// </summary>
        public const int productkeyid = 31;

        /// <summary>
        /// 校验授权
        /// </summary>
        public void checkAuth()
        {
            try
            {
                // The first key is DES-decoded with the shared DesKey; its plaintext must be a
                // GUID string.
                string siteFirKey = EncryptHelper.DesDeCode(WagesConfig.Site_First_Key,EncryptHelper.DesKey);
                // Guid.Parse serves as a format check: a first key that does not decode to a GUID
                // throws, and the catch leaves isAuth false.
                Guid guid = Guid.Parse(siteFirKey);
                // The second key's DES key is DesKey with every "com" replaced by the first three
                // characters of the decoded GUID, so the second key decodes only together with its
                // matching first key.
                string sssd = EncryptHelper.DesKey.Replace("com", siteFirKey.Substring(0,3));

                // A null AuthInfo or a null field read below throws, and the catch handles it like
                // a failed license.
                AuthInfo authInfo = MelteLio.Common.Helper.Json
                    .ToObject<AuthInfo>(
                        EncryptHelper.DesDeCode(WagesConfig.Site_Second_Key,
                        sssd));
                // Host carries no port or path, so the same license covers every port of a domain.
                string domainName = System.Web.HttpContext.Current.Request.Url.Host;
                Log4netHelper.Info("授权校验，当前域名：" + domainName);
                if (authInfo.F_CmsProductId == productid
                    && authInfo.F_ArgType.ToLower() == "domain"
                    && (authInfo.F_ArgValue.IndexOf(domainName) >= 0 || domainName == "localhost"))
                {
                    isAuth = true;
                    moneytype = authInfo.F_MoneyType.ToLower();
                }
                else
                {
                    // moneytype is still taken from the decoded info even when the domain or
                    // product check fails.
                    isAuth = false;
                    moneytype = authInfo.F_MoneyType.ToLower();
                }
            }
            catch (Exception ex)
            {
                // Any decode, parse or null failure clears isAuth but keeps the previous
                // moneytype.
                Log4netHelper.Error(ex.Message, ex);
                isAuth = false;
            }
        }
        /// <summary>
        /// 联网核对验证信息是否已经离开预期
        /// </summary>
        public void onlineCheck()
        {
            // TimeSpan.Days truncates toward zero, so this runs only after at least 24 hours since
            // the last check; the initial value one year back makes the first call run.
            if ((authCheckDateTime - DateTime.Now).Days != 0)
            {
                // Sends the still-encrypted keys joined by a comma.
                string key = WagesConfig.Site_First_Key + "," + WagesConfig.Site_Second_Key;
                string result = checkAuthCode(key);
                // Any answer other than "true" and "remove" leaves the configuration untouched.
                if (result != "true")
                {
                    // 如果授权信息返回的是删除，就重置授权信息
                    if (result == "remove")
                    {
                        // Overwriting both keys with "error" makes the next checkAuth fail to
                        // decode them, which turns isAuth false.
                        T_KeyValueItem.UpdateConfig(productkeyid, "Site_First_Key", "error");
                        T_KeyValueItem.UpdateConfig(productkeyid, "Site_Second_Key", "error");
                        // 重置配置信息
                        CmsConfig.Remove();
                    }
                }
                // Reached only after the remote call returns; if it throws, the timestamp stays
                // old and the next request tries again.
                authCheckDateTime = DateTime.Now;
                Log4netHelper.Info("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
            }

        }

        /// <summary>
        /// 远程开始授权检验
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public string checkAuthCode(string  keyInfo)
        {
            // Builds a form body "key=value" joined with "&"; values are appended as they are,
            // without URL encoding.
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

            // The whole response body, read as UTF-8, is returned and compared by onlineCheck
            // against "true" and "remove".
            StreamReader sr = new StreamReader(new HttpClientHelper().
                GetResponse(
                HttpMethod.POST,
                "http://www.license-vendor.example/auth/FirstCheck", "",
                data
                ), Encoding.UTF8);

            return sr.ReadToEnd();
        }

        /// <summary>
        /// 皮肤显示名称
        /// </summary>
        public string SkinName = ConfigHelper.pcSite_SkinName;

        /// <summary>
        /// 皮肤显示简介
        /// </summary>
        public string SkinInfo = ConfigHelper.pcSite_SkinInfo;

        /// <summary>
        /// 网址根路径，/或/xxxx/
        /// </summary>
        public string SkinPath = ConfigHelper.pcSite_SkinPath;

        /// <summary>
        /// 网站Logo 地址
        /// </summary>
        public string SkinLogo = ConfigHelper.pcSite_SkinLogo;

        /// <summary>
        /// Field initializers run before the constructor body, so the config is ready when it goes
        /// into ViewData.
        /// </summary>
        public WagesConfig WagesConfig = WagesConfig.Config();

        /// <summary>
        /// 授权码验证是否通过
        /// </summary>
        public static bool isAuth = false;
        /// <summary>
        /// 授权码状态码
        /// </summary>
        public static int code = 0;
        /// <summary>
        /// 授权类型
        /// </summary>
        public static string moneytype = "";
        /// <summary>
        /// Static, so the one-per-day interval is shared across all requests of the application.
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        /// <summary>
        /// 网站属性方式初始化
        /// </summary>
        public WagesBaseController()
        {
            var cmsconfig = CmsConfig.Config();
            ViewData["WagesConfig"] = this.WagesConfig;
            //网站SEO优化
            ViewBag.Title = cmsconfig.Site_Seo_Title.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Title);
            ViewBag.Keywords = cmsconfig.Site_Seo_KeyWord.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Keywords);
            ViewBag.Description = cmsconfig.Site_Seo_Description.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Description);
            //常用静态资源
            ViewBag.Version = ConfigHelper.Resource_Version;
            //自定义初始化
            initData();

            // A fresh GUID per request gives the textarea a unique id, and the onclick handler is
            // built with the same id so subreg reads that textarea.
            string divId = Guid.NewGuid().ToString();
            // URLs containing RegCmsSystem are let through so the form's own submission endpoint
            // stays reachable while unlicensed.
            if (!isAuth && System.Web.HttpContext.Current.Request.Url.ToString().IndexOf("RegCmsSystem") < 0)
            {
                //授权调用框
                string lbshtml = string.Format(@"
<script src='/App_Scripts/Jquery/jquery-2.1.4.min.js'></script>
<div class='noauthinfo'>
    <span>请先进行授权</span>
    </br>
    <span>请先进行授权，授权申请链接。<a href='http://www.license-vendor.example/authapply/?isdomain=true' target='_blank'>只需2步，2分钟内快速完成授权</a></span></br>
    <span>授权步骤：</span></br>
    <span>1：去官网注册获取授权码</span></br>
    <span>2：复制授权码到下面的输入框，提交授权后刷新页面完成授权。</span></br>
    <div>
        <textarea id='key_{0}' rows='8' cols ='20' ></textarea></br>
        <button id='tousercenter' type='button' {1}>提交授权</button>
    </div>
</div>",divId,"onclick=\"subreg('key_" + divId + "')\"");
                // "#syh" stands in for a double quote and is replaced at the end; the script posts
                // keyInfo and reloads after 2 seconds on statusCode 200, or alerts on 300.
                lbshtml += @"
    <script>
        function subreg(key) {
            var keyInfo = $('#'+key).val();

            // 获取分类信息
            $.ajax({
                type: #syhPOST#syh,
                url: #syh/RegCmsSystem/#syh,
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
                //输出内容
                System.Web.HttpContext.Current.Response.Write(lbshtml);
                // Response.End stops the request inside the constructor, so no action runs.
                System.Web.HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// 自定义初始化
        /// </summary>
        public void initData()
        {
            // Lower-casing makes the path checks below case-insensitive.
            string url = System.Web.HttpContext.Current.Request.Url.ToString().ToLower();
            //未开放时的展示情况
            if (CmsConfig.Config().Site_IsOpen == false
                && !url.Contains("/manage/")
                && !url.Contains("/app_scripts/")
                && !url.Contains("/index/")
                && !url.Contains("login.aspx")
                && !url.Contains("code.aspx")
                )
            {
                // Sets both the content type and an explicit header so the closed-site text
                // renders as UTF-8 HTML.
                System.Web.HttpContext.Current.Response.ContentType = "text/html";
                System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/html;charset=UTF-8");
                System.Web.HttpContext.Current.Response.Charset = "UTF-8";
                System.Web.HttpContext.Current.Response.Write(CmsConfig.Config().Site_IsOpenInfo);

                // Ends here, before the IP and license checks; manage, script, index, login and
                // code pages stay open.
                System.Web.HttpContext.Current.Response.End();
            }

            // 网站黑白名单
            if (CmsConfig.Config().Site_Ip_Permit_IsOpen
                && System.Text.RegularExpressions.Regex.Split(CmsConfig.Config().Site_Ip_NoAllow_Info, @"[^\w.:]+").Contains(System.Web.HttpContext.Current.Request.UserHostAddress))
            {
                System.Web.HttpContext.Current.Response.ContentType = "text/html";
                System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/html;charset=UTF-8");
                System.Web.HttpContext.Current.Response.Charset = "UTF-8";
                System.Web.HttpContext.Current.Response.Write(CmsConfig.Config().Site_Ip_DescriptionInfo);

                System.Web.HttpContext.Current.Response.End();
            }
            // Runs only for requests past both gates; a "remove" answer takes effect at the next
            // checkAuth, since this one already ran.
            checkAuth();
            onlineCheck();
        }
    }
}
