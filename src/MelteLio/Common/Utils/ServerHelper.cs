using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// What the logs record of a request and of this server; "" where there is no request.
    /// </summary>
    public static class ServerHelper
    {
        static HttpRequest Request
        {
            get { var context = HttpContext.Current; return context == null ? null : context.Request; }
        }

        public static string MachineName { get { return Environment.MachineName; } }

        public static string GetClientIP
        {
            get
            {
                if (Request == null) return "";
                string ip = (Request.ServerVariables["HTTP_X_FORWARDED_FOR"] ?? "").Split(',')[0].Trim();
                return ip != "" ? ip : Request.UserHostAddress ?? "";
            }
        }

        public static string GetUrl { get { return Request == null ? "" : Request.Url.ToString(); } }

        public static string GetUrlReferrer
        {
            get { return Request == null || Request.UrlReferrer == null ? "" : Request.UrlReferrer.ToString(); }
        }

        public static string GetServerOS { get { return Environment.OSVersion.ToString(); } }

        public static string GetBrowser { get { return Request == null ? "" : Request.UserAgent ?? ""; } }

        /// <summary>
        /// The MAC address of this server's first active network card.
        /// </summary>
        public static string GetClientMac
        {
            get
            {
                try
                {
                    var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                    return nic == null ? "" : nic.GetPhysicalAddress().ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// True when the request comes from a browser (a user agent that is not a crawler).
        /// </summary>
        public static bool IsClientBrowser()
        {
            return Request != null && !string.IsNullOrEmpty(Request.UserAgent) && !Request.Browser.Crawler;
        }

        static readonly string[] SearchEngines = { "baidu.", "google.", "bing.", "sogou.", "so.com", "sm.cn", "yahoo.", "youdao." };

        /// <summary>
        /// True when the referrer is a search engine's page.
        /// </summary>
        public static bool IsClientSearchEngines(string referrer)
        {
            Uri uri;
            if (!Uri.TryCreate(referrer, UriKind.Absolute, out uri)) return false;
            string host = uri.Host.ToLower();
            return SearchEngines.Any(host.Contains);
        }
    }
}
