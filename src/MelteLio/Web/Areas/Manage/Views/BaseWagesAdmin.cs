/*
 * Base admin controller for the wages area: it loads WagesConfig once per instance, exposes it to
 * views, and runs a licence check through initData. checkAuth decrypts the two stored site keys.
 * When the decoded record names this product and a domain matching the request host, it sets the
 * static isAuth and moneytype. onlineCheck then posts both keys to a remote check service, and if
 * the reply is "remove" it overwrites the stored keys with "error". isAuth is set to true only on
 * a match and to false only when decoding throws, and because it is static a value set by one
 * request stays visible to later ones.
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
    public class BaseWagesAdmin : BaseAdmin
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public const int productid = 7;

        public const int productkeyid = 1034;

        /// <summary>
        ///  Site 配置参数
        /// </summary>
        public WagesConfig WagesConfig = WagesConfig.Config();
        /// <summary>
        /// Static, so it is shared by every instance and request in the process rather than held
        /// per controller.
        /// </summary>
        public static bool isAuth = false;
        public static int code = 0;
        public static string moneytype = "";
        /// <summary>
        /// Starts a year in the past and is replaced with the current time on every onlineCheck
        /// call.
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1);

        public BaseWagesAdmin()
        {
            // Views read the config through ViewData["WagesConfig"].
            ViewData["WagesConfig"] = WagesConfig;
        }

        /// <summary>
        /// 首次加载
        /// </summary>
        public void initData()
        {
            // checkAuth reads the stored keys before onlineCheck can replace them with "error", so
            // a "remove" reply only affects later requests.
            checkAuth();
            onlineCheck();
        }

        /// <summary>
        /// 网站授权验证
        /// </summary>
        public void checkAuth()
        {
            try
            {
                // The first key decrypts with the fixed DES key to GUID text, and Guid.Parse
                // throws if it is not one, which sends control to the catch.
                string keyId = EncryptHelper.DesDeCode(WagesConfig.Site_First_Key, EncryptHelper.DesKey);

                Guid keyid = Guid.Parse(keyId);

                // The DES key for the second key is the fixed key with "com" replaced by the first
                // three characters of the decoded GUID text.
                string nkey = EncryptHelper.DesKey.Replace("com", keyId.Substring(0, 3));

                var authInfo = MelteLio.Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(WagesConfig.Site_Second_Key, nkey));
                var hostname = System.Web.HttpContext.Current.Request.Url.Host;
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
            catch (Exception)
            {
                // Any failure, such as a bad key, unparsable JSON or a null field, ends here and
                // clears isAuth.
                isAuth = false;
            }
        }

        /// <summary>
        /// 记录授权
        /// </summary>
        public void onlineCheck()
        {
            string keyinfo = WagesConfig.Site_First_Key + "," + WagesConfig.Site_Second_Key;

            string rs = checkAuthCode(keyinfo);
            if (rs != "true")
            {
                // Only "remove" acts. Any other reply that is not "true" leaves the stored keys as
                // they are.
                if (rs == "remove")
                {
                    T_KeyValueItem.UpdateConfig(31, "Site_First_Key", "error");
                    T_KeyValueItem.UpdateConfig(31, "Site_Second_Key", "error");
                }
            }

            // The timestamp is refreshed whatever the remote reply was.
            authCheckDateTime = DateTime.Now;
            if (ConfigHelper.pcSite_Logs_Html)
            {
                Log4netHelper.Monitor("记录：" + authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
            }
        }

        /// <summary>
        /// Builds the form body "keycode=&lt;first&gt;,&lt;second&gt;". With a single entry the
        /// loop never emits '&amp;', and the value is written as-is.
        /// </summary>
        public string checkAuthCode(string keyInfo)
        {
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
            // Posts the body and returns the whole response as text, which callers compare with
            // "true", "remove" or "false".
            return new System.IO.StreamReader(new MelteLio.Common.Utils.Net.HttpClientHelper().GetResponse(MelteLio.Common.Utils.Net.HttpMethod.POST, "http://www.vendor.example/auth/FirstCheck", "", contentDataArr), Encoding.UTF8).ReadToEnd();
        }
    }
}
