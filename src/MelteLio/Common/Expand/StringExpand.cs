using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MelteLio.Common.Expand
{
    /// <summary>
    /// Reads request values, cache items and fields into a typed value with a fallback.
    /// </summary>
    public static class StringExpand
    {
        /// <summary>
        /// Null, DBNull, "" and a value that does not convert to the type of defaultValue give
        /// defaultValue; any other value is converted to that type (a string default gives ToString()).
        /// A bool accepts true/false, 1/0 and on/off, and the first part of a posted "true,false".
        /// </summary>
        public static T DefaultIsNullOrEmpty<T>(this object value, T defaultValue = default(T))
        {
            if (value == null || value is DBNull) return defaultValue;
            string raw = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (raw == "") return defaultValue;
            if (value is T) return (T)value;
            string s = raw.Trim();
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                if (type == typeof(string)) return (T)(object)value.ToString();
                if (type == typeof(bool))
                {
                    switch (s.Split(',')[0].Trim().ToLower())
                    {
                        case "true": case "1": case "on": return (T)(object)true;
                        case "false": case "0": case "off": return (T)(object)false;
                        default: return defaultValue;
                    }
                }
                if (type == typeof(Guid)) return (T)(object)Guid.Parse(s);
                if (type.IsEnum) return (T)Enum.Parse(type, s, true);
                return (T)Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The value as text; null and "" give "".
        /// </summary>
        public static string DefaultIsNullOrEmpty(this object value)
        {
            return DefaultIsNullOrEmpty(value, "");
        }

        public static bool ToBool(this object value)
        {
            return DefaultIsNullOrEmpty(value, false);
        }

        public static string HtmlEncoding(this string text)
        {
            return System.Web.HttpUtility.HtmlEncode(text);
        }

        /// <summary>
        /// The text with its HTML tags removed and entities decoded, for summaries in lists.
        /// </summary>
        public static string RemoveHTML(this string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string text = Regex.Replace(html, @"<(script|style)[^>]*>[\s\S]*?</\1>|<[^>]*>", "", RegexOptions.IgnoreCase);
            return System.Web.HttpUtility.HtmlDecode(text).Replace("\u00a0", " ").Trim();
        }

        /// <summary>
        /// A list's order from the client: column names, each with asc/desc, comma separated, as it is; any other text gives ""
        /// (the list's own order); null stays null.
        /// </summary>
        public static string SafeOrder(string strOrder)
        {
            return strOrder != null && !Regex.IsMatch(strOrder, @"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase) ? "" : strOrder;
        }
    }
}
