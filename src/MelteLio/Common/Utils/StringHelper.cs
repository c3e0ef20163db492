using System;
using System.Linq;
using System.Text.RegularExpressions;
using MelteLio.Common.Expand;

namespace MelteLio.Common.Utils
{
    public static class StringHelper
    {
        /// <summary>
        /// A comma list of record ids as SQL "in (...)" takes it: only whole numbers are kept,
        /// blanks and anything else are dropped ("1, 2,,x,3," gives "1,2,3").
        /// </summary>
        public static string ReFormatIds(string ids)
        {
            int id;
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out id)));
        }

        public static string[] Split(string text, string separator)
        {
            return Split(text, new[] { separator });
        }

        public static string[] Split(string text, string[] separators)
        {
            return (text ?? "").Split(separators, StringSplitOptions.None);
        }
    }

    public static class StringUtils
    {
        /// <summary>
        /// The text of an HTML fragment (tags removed, entities decoded).
        /// </summary>
        public static string HTML_LostHTML(string html)
        {
            return html.RemoveHTML();
        }

        public static bool Check_IsEmail(string text)
        {
            return Regex.IsMatch(text ?? "", @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }
}
