/*
 * Base MVC controller for the CMS site. Its constructor puts the site configuration, SEO text,
 * version and node count into ViewData and ViewBag. It then calls initData, which ends the
 * response early when the site is closed or the client IP is blocked, and otherwise loads menu, ad
 * and link data. checkAuth and onlineCheck keep license state in static fields that every
 * controller instance in the process shares. checkAuth decrypts the two stored site keys and
 * matches the licensed domain against the request host, while onlineCheck posts both keys to a
 * remote endpoint through checkAuthCode and may overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using MelteLio.Entities;
using MelteLio.Entities.Config;
using MelteLio.Common.Data;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Auth;
using MelteLio.Common.Utils.Net;
using System.IO;
using System.Text;

namespace MelteLio.Web
{

    public class CmsBaseController : Controller
    {
        /// <summary>
        /// Static, so the result of the latest checkAuth call applies to every request until the
        /// next call; it starts as false.
        /// </summary>
        public static bool isAuth = false;
        public const int productid = 4; //此项产品id为卓越CMS内容系统的ID号。为方便系统判断，授权需为不同产品设置不同常量
        public const int productkeyid = 31; //此为关键字配置参数的KEYID
        public static int code = 0;
        public static string moneytype = "";
        /// <summary>
        /// Starting one year back makes the day difference in onlineCheck nonzero, so the first
        /// call after startup contacts the server.
        /// </summary>
        public static DateTime authCheckDateTime = DateTime.Now.AddYears(-1); //在线校准时间，默认一年之前
        //授权校验
        public void checkAuth()
        {
            try
            {
                // The first key must decrypt to a string that parses as a GUID; otherwise
                // Guid.Parse throws and the catch sets isAuth to false.
                string tempKey = EncryptHelper.DesDeCode(CmsConfig.Site_First_Key, EncryptHelper.DesKey);
                Guid gId = Guid.Parse(tempKey);//检验guid

                //判断安装出来的授权码间接判断授权
                string tempKey1 = EncryptHelper.DesKey.Replace("com", tempKey.Substring(0, 3));

                // The second key is decrypted with a key made by replacing "com" in the fixed DES
                // key with the first three characters of the decrypted first key, so the two keys
                // only work as a matching pair.
                AuthInfo Info = Common.Helper.Json.ToObject<AuthInfo>(EncryptHelper.DesDeCode(CmsConfig.Site_Second_Key, tempKey1));

                string curUrlHost = System.Web.HttpContext.Current.Request.Url.Host;

                Log4netHelper.Info("授权校验，当前域名：" + curUrlHost);

                // Needs product id 4 (the same value as productid), a "domain" argument type, and
                // the request host appearing as a substring of the licensed value, while a host of
                // localhost passes the domain test on its own. Example: value "a.com,b.com" and
                // host "b.com" gives IndexOf 6, so isAuth becomes true.
                if (Info.F_CmsProductId == 4
                    && Info.F_ArgType.ToLower() == "domain"
                    && (Info.F_ArgValue.IndexOf(curUrlHost) >= 0 || curUrlHost == "localhost"))
                {

                    isAuth = true;
                }
                else
                {
                    isAuth = false;
                }


                // Runs for both outcomes; if a field read here or above is null, the exception
                // goes to the catch, which clears isAuth and leaves moneytype unchanged.
                moneytype = Info.F_MoneyType.ToLower();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                isAuth = false;
            }
        }

        /// <summary>
        /// 页面缓存1天1次验证授权，需要线上验证
        /// </summary>
        public void onlineCheck()
        {
            // TimeSpan.Days truncates toward zero, so a check 23 hours ago gives 0 and is skipped,
            // and one 25 hours ago gives -1 and runs.
            if ((CmsBaseController.authCheckDateTime - System.DateTime.Now).Days != 0)
            {
                string keyInfo = CmsConfig.Site_First_Key + "," + CmsConfig.Site_Second_Key;
                string keyMsg = this.checkAuthCode(keyInfo);
                // Only the reply "remove" has an effect: both keys in config group 31 become
                // "error" and the cached config is dropped. Any other reply that is not "true" is
                // ignored.
                if (keyMsg != "true")
                {
                    //删除授权配置
                    if (keyMsg == "remove")
                    {
                        T_KeyValueItem.UpdateConfig(productkeyid, "Site_First_Key", "error");
                        T_KeyValueItem.UpdateConfig(productkeyid, "Site_Second_Key", "error");
                        CmsConfig.Remove();
                    }
                }
                // Reached only if checkAuthCode returns, so an exception there leaves the
                // timestamp unchanged and the check runs again on the next call.
                CmsBaseController.authCheckDateTime = System.DateTime.Now;
                Log4netHelper.Info("记录：" + CmsBaseController.authCheckDateTime.ToString("yyyy-MM-dd hh:mm:ss"));
            }
        }

        public string checkAuthCode(string keyInfo)
        {
            Dictionary<string, string> dicAuthkey = new Dictionary<string, string>();
            dicAuthkey.Add("keycode", keyInfo);

            StringBuilder sOperateDataString = new StringBuilder();
            // bMark keeps the ampersand off the first pair; with the single entry the body is
            // "keycode=" followed by both keys joined by a comma.
            bool bMark = true;
            foreach (string sKeyName in dicAuthkey.Keys)
            {
                if (bMark == false)
                {
                    sOperateDataString.AppendFormat("&{0}={1}", sKeyName, dicAuthkey[sKeyName]);
                }
                else
                {
                    sOperateDataString.AppendFormat("{0}={1}", sKeyName, dicAuthkey[sKeyName]);
                    bMark = false;
                }
            }
            byte[] postData = Encoding.UTF8.GetBytes(sOperateDataString.ToString());
            // Returns the whole response body as text, which onlineCheck compares with "true" and
            // "remove".
            return new StreamReader(new HttpClientHelper().GetResponse(HttpMethod.Post, "http://auth.vendor.example/auth/FirstCheck", "", postData), Encoding.UTF8).ReadToEnd();
        }

        //皮肤名称
        public string SkinName = ConfigHelper.pcSite_SkinName;
        //皮肤描述信息
        public string SkinInfo = ConfigHelper.pcSite_SkinInfo;
        //皮肤路径
        public string SkinPath = ConfigHelper.pcSite_SkinPath;
        //皮肤图片
        public string SkinLogo = ConfigHelper.pcSite_SkinLogo;

        /// <summary>
        /// Initialized before the constructor body runs, which reads CmsConfig.Config() again into
        /// its own local.
        /// </summary>
        public CmsConfig CmsConfig = CmsConfig.Config();


        public CmsBaseController()
        {
            CmsConfig cmsConfig = CmsConfig.Config();
            base.ViewData["CmsConfig"] = cmsConfig;
            base.ViewData["CmsCount"] = T_CmsNode.GetSystemCount();

            //定义全局SEO
            base.ViewBag.Title = cmsConfig.Site_Seo_Title.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Title);
            base.ViewBag.Keywords = cmsConfig.Site_Seo_KeyWord.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Keywords);
            base.ViewBag.Description = cmsConfig.Site_Seo_Description.DefaultIsNullOrEmpty(ConfigHelper.pcSite_Description);

            //定义全局版本号
            base.ViewBag.Version = ConfigHelper.Resource_Version;

            initData();
        }


        public void initData()
        {
            string urlString = System.Web.HttpContext.Current.Request.Url.ToString().ToLower();

            // Matching is on the lowercased full URL, query string included. Response.End stops
            // the request, so the menu data below is never loaded for these requests.
            if (CmsConfig.Config().Site_IsOpen == false && !urlString.Contains("/manage/") && !urlString.Contains("/app_scripts/") && !urlString.Contains("/index/") && !urlString.Contains("login.aspx") && !urlString.Contains("code.aspx"))
            {
                System.Web.HttpContext.Current.Response.ContentType = "text/html";
                System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/html;charset=UTF-8");
                System.Web.HttpContext.Current.Response.Charset = "UTF-8";
                System.Web.HttpContext.Current.Response.Write(CmsConfig.Config().Site_IsOpenInfo);
                System.Web.HttpContext.Current.Response.End();
            }

            if (CmsConfig.Config().Site_Ip_Permit_IsOpen == true && System.Text.RegularExpressions.Regex.Split(CmsConfig.Config().Site_Ip_NoAllow_Info, @"[^\w.:]+").Contains(System.Web.HttpContext.Current.Request.UserHostAddress))
            {
                System.Web.HttpContext.Current.Response.ContentType = "text/html";
                System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/html;charset=UTF-8");
                System.Web.HttpContext.Current.Response.Charset = "UTF-8";
                System.Web.HttpContext.Current.Response.Write(CmsConfig.Config().Site_Ip_DescriptionInfo);
                System.Web.HttpContext.Current.Response.End();
            }
             

            ViewData["PageSign"] = "Index";
            ViewData["IsLeftMenu"] = "Index";

            ViewData["Menu"] = T_CmsNode.GetFullMenu(1);
            ViewData["Ad_4"] = T_CmsAdItem.GetList_ByCmsAdId(4, true);
            ViewData["CmsFriendLink"] = T_CmsFriendLink.Get_Top_8_CmsFriendLink(true);

        }

        /// <summary>
        /// Static, so it can be called without a controller instance.
        /// </summary>
        public static List<SiteNodes> GetMenu(int fatherId)
        {
            return T_CmsNode.GetFullMenu(fatherId);
        }

        public static List<T_CmsNode> GetMenuPath(int typeId)
        {
            return T_CmsNode.GetFullPath(typeId);
        }
    }
}
