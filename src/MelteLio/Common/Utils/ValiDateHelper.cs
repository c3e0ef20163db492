/*
 * Static string checks. StringToBool turns a trimmed, case-insensitive "true" or "false" into a
 * bool and falls back to the caller's default for anything else. IsIP tests whether text has the
 * shape of four dot-separated digit groups.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// 验证字符串的类
    /// </summary>
    public class ValiDateHelper
    {

        /// <summary>
        /// 验证ip的表达式
        /// </summary>
        private static Regex RegIP = new Regex(@"\d+\.\d+\.\d+\.\d+");

        public static bool StringToBool(object expression, bool defValue)
        {
            if (expression != null)
            {
                string text = expression.ToString().Trim();
                // string.Compare with ignoreCase true makes " TRUE " and "True" both match after
                // the trim. Null, or text such as "yes" or "1", reaches the final return and
                // yields defValue.
                if (string.Compare(text, "true", true) == 0)
                    return true;
                if (string.Compare(text, "false", true) == 0)
                    return false;
            }
            return defValue;
        }


        /// <summary>
        /// 是否是IP
        /// </summary>
        public static bool IsIP(string str1)
        {
            if ((str1 == null) || (str1 == string.Empty) || (str1.Length < 7) || (str1.Length > 15)) return false;

            string regformat = @"^\d{1,3}[\.]\d{1,3}[\.]\d{1,3}[\.]\d{1,3}$";

            Regex regex = new Regex(regformat, RegexOptions.IgnoreCase);
            return regex.IsMatch(str1);
        }
    }
}
