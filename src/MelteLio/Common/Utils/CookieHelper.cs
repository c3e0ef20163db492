/*
 * Reads, writes and expires cookies of the current ASP.NET request through HttpContext.Current, so
 * every method needs a live request context. The methods fall into three families that encode
 * differently: SetCookie and GetCookieValue use HttpUtility URL encoding, WriteCookie and
 * GetCookie go through Utils.UrlEncode and Utils.UrlDecode, and Set and Get store and read raw
 * text, with Set also marking the cookie HttpOnly. A value should be read back with the family
 * that wrote it, or the decoding will not match. The overloads that take both a name and a key
 * address one sub-value inside a named cookie rather than the whole cookie value.
 */
using System;
using System.Web;

namespace MelteLio.Common.Utils
{
    public class CookieHelper
    {
        /// <summary>
        /// 清除Cookie
        /// </summary>
        /// <param name="cookiename">返回cookie名称</param>
        public static void ClearCookie(string cookiename)
        {
            // Expiring in the past is how the browser is told to delete the cookie; the request
            // copy is reused so its name and any sub-values it carried go back with the past date.
            HttpCookie cookie = HttpContext.Current.Request.Cookies[cookiename];
            if (cookie != null)
            {
                cookie.Expires = DateTime.Now.AddYears(-3);
                HttpContext.Current.Response.Cookies.Add(cookie);
            }
        }

        /// <summary>
        /// 获取cookie
        /// </summary>
        /// <param name="cookiename">cookie名称</param>
        /// <returns>cookie的值</returns>
        public static string GetCookieValue(string cookiename)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[cookiename];
            string str = string.Empty;
            if (cookie != null)
            {
                // SetCookie stores the value URL-encoded, so this read gives it back as it was set.
                str = HttpUtility.UrlDecode(cookie.Value);
            }
            return str;
        }

        /// <summary>
        /// 设置cookie值
        /// </summary>
        /// <param name="cookiename">cookie名称</param>
        /// <param name="cookievalue">cookie值</param>
        public static void SetCookie(string cookiename, string cookievalue)
        {
            // Defaults to a one-day lifetime counted from the server's local clock.
            SetCookie(cookiename, cookievalue, DateTime.Now.AddDays(1));
        }

        /// <summary>
        /// 设置cookie值和过期时间
        /// </summary>
        /// <param name="cookiename">cookie名称</param>
        /// <param name="cookievalue">cook值</param>
        /// <param name="expires">过期时间</param>
        public static void SetCookie(string cookiename, string cookievalue, DateTime expires)
        {
            // The value is URL-encoded here and decoded again in GetCookieValue, so characters
            // such as ';' or spaces survive the round trip.
            HttpCookie cookie = new HttpCookie(cookiename)
            {
                Value = HttpUtility.UrlEncode(cookievalue),
                Expires = expires
            };
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 写cookie值
        /// </summary>
        /// <param name="strName">名称key</param>
        /// <param name="strValue">值val</param>
        public static void WriteCookie(string strName, string strValue)
        {
            // Starting from the incoming cookie keeps its name; no Expires is set here, so the
            // reply carries none and the browser keeps the cookie only for its session.
            HttpCookie cookie = HttpContext.Current.Request.Cookies[strName];
            if (cookie == null)
            {
                cookie = new HttpCookie(strName);
            }
            cookie.Value = Utils.UrlEncode(strValue);
            HttpContext.Current.Response.AppendCookie(cookie);
        }

        public static void WriteCookie(string strName, string key, string strValue)
        {
            // Reusing the incoming cookie keeps its other sub-values, so writing one key leaves
            // the rest in place on the reply.
            HttpCookie cookie = HttpContext.Current.Request.Cookies[strName];
            if (cookie == null)
            {
                cookie = new HttpCookie(strName);
            }
            cookie[key] = Utils.UrlEncode(strValue);
            HttpContext.Current.Response.AppendCookie(cookie);
        }

        /// <summary>
        /// 写cookie值
        /// </summary>
        /// <param name="strName">名称key</param>
        /// <param name="strValue">值val</param>
        public static void WriteCookie(string strName, string key, string strValue, int expires)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[strName];
            if (cookie == null)
            {
                cookie = new HttpCookie(strName);
            }
            cookie[key] = Utils.UrlEncode(strValue);
            // expires counts minutes from now; a negative number gives a past date and so removes
            // the cookie.
            cookie.Expires = DateTime.Now.AddMinutes(expires);
            HttpContext.Current.Response.AppendCookie(cookie);
        }
        /// <summary>
        /// 写cookie值
        /// </summary>
        /// <param name="strName">名称key</param>
        /// <param name="strValue">值val</param>
        /// <param name="expires">过期时间 分钟</param>
        public static void WriteCookie(string strName, string strValue, int expires)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[strName];
            if (cookie == null)
            {
                cookie = new HttpCookie(strName);
            }
            cookie.Value = Utils.UrlEncode(strValue);
            cookie.Expires = DateTime.Now.AddMinutes(expires);
            HttpContext.Current.Response.AppendCookie(cookie);
        }

        /// <summary>
        /// 读cookie值
        /// </summary>
        /// <param name="strName">名称key</param>
        /// <returns>cookie值</returns>
        public static string GetCookie(string strName)
        {
            // An absent cookie gives an empty string, never null.
            if (HttpContext.Current.Request.Cookies != null && HttpContext.Current.Request.Cookies[strName] != null)
                return Utils.UrlDecode(HttpContext.Current.Request.Cookies[strName].Value.ToString());

            return "";
        }

        public static string GetCookie(string strName, string key)
        {
            // Each level is checked in turn, so a missing cookie and a missing sub-key both yield
            // an empty string.
            if (HttpContext.Current.Request.Cookies != null && HttpContext.Current.Request.Cookies[strName] != null && HttpContext.Current.Request.Cookies[strName][key] != null)
                return Utils.UrlDecode(HttpContext.Current.Request.Cookies[strName][key].ToString());

            return "";
        }

        public static string Get(string key)
        {
            // Unlike GetCookie, this method returns the value exactly as stored, with no URL
            // decoding.
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }

            HttpCookie cookie = HttpContext.Current.Request.Cookies[key];
            if (cookie != null)
            {
                return cookie.Value;
            }

            return string.Empty;
        }

        public static string Get(string name, string key)
        {
            if (HttpContext.Current.Request.Cookies != null && HttpContext.Current.Request.Cookies[name] != null && HttpContext.Current.Request.Cookies[name][key] != null)
                return HttpContext.Current.Request.Cookies[name][key].ToString();

            return "";
        }

        public static void Set(string key, object obj)
        {
            HttpCookie cookie = new HttpCookie(key);
            // No Expires is given, so this cookie lasts only for the browser session; the stored
            // text comes from ConvertTo<string>, called with string.Empty.
            cookie.Value = obj.ConvertTo<string>(string.Empty);
            cookie.HttpOnly = true; //使客户端脚本无法访问该key值
            HttpContext.Current.Response.Cookies.Add(cookie);
        }
        public static void Set(string name, string key, object obj, DateTime expires)
        {
            // Starting from the request copy keeps the sibling sub-values; the expiry and the
            // HttpOnly flag then apply to the whole cookie, not just this key.
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            if (cookie == null)
            {
                cookie = new HttpCookie(name);
            }

            cookie[key] = obj.ConvertTo<string>(string.Empty);
            cookie.Expires = expires;
            cookie.HttpOnly = true;
            HttpContext.Current.Response.AppendCookie(cookie);
        }
        public static void Set(string name, string key, object obj)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            if (cookie == null)
            {
                cookie = new HttpCookie(name);
            }
            cookie.HttpOnly = true;
            cookie[key] = obj.ConvertTo<string>(string.Empty);
            HttpContext.Current.Response.AppendCookie(cookie);
        }
        public static void Set(string key, object obj, DateTime expires)
        {
            HttpCookie cookie = new HttpCookie(key);
            cookie.Value = obj.ConvertTo<string>(string.Empty);
            cookie.Expires = expires;
            cookie.HttpOnly = true; //使客户端脚本无法访问该key值
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        public static void Remove(string key)
        {
            // A fresh cookie carrying only the name is enough: the reply replaces the stored
            // cookie with an empty one dated a year back, which makes the browser discard it.
            HttpCookie cookie = new HttpCookie(key);
            cookie.Expires = DateTime.Now.AddYears(-1);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        public static void Remove(string key, DateTime expires)
        {
            // The browser deletes the cookie only when the given date is already past; a future
            // date instead keeps an empty cookie until then.
            HttpCookie cookie = new HttpCookie(key);
            cookie.Expires = expires;
            HttpContext.Current.Response.Cookies.Add(cookie);
        }
    }
}
