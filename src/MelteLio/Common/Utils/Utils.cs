using System.Web;
using MelteLio.Common.Expand;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// The string helpers of CookieHelper and PagerHelper.
    /// </summary>
    public static class Utils
    {
        public static string UrlEncode(string text)
        {
            return HttpUtility.UrlEncode(text);
        }

        public static string UrlDecode(string text)
        {
            return HttpUtility.UrlDecode(text);
        }

        public static string ReplaceStr(string text, string oldValue, string newValue)
        {
            return string.IsNullOrEmpty(text) ? "" : text.Replace(oldValue, newValue);
        }

        /// <summary>
        /// The text without its last occurrence of end when it ends so ("a=1&amp;b=2&amp;" gives "a=1&amp;b=2").
        /// </summary>
        public static string DelLastChar(string text, string end)
        {
            return !string.IsNullOrEmpty(text) && text.EndsWith(end) ? text.Substring(0, text.Length - end.Length) : text;
        }

        /// <summary>
        /// The object as T, defaultValue when null, empty or not convertible.
        /// </summary>
        public static T ConvertTo<T>(this object value, T defaultValue)
        {
            return value.DefaultIsNullOrEmpty(defaultValue);
        }
    }
}
