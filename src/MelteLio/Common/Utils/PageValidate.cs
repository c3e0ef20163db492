using System.Text.RegularExpressions;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// Checks of posted form values.
    /// </summary>
    public static class PageValidate
    {
        static bool Is(string text, string pattern)
        {
            return text != null && Regex.IsMatch(text, pattern);
        }

        /// <summary>Digits only.</summary>
        public static bool IsNumber(string text) { return Is(text, @"^[0-9]+$"); }

        /// <summary>A whole number, optionally signed.</summary>
        public static bool IsNumberSign(string text) { return Is(text, @"^[+-]?[0-9]+$"); }

        /// <summary>A number with optional sign and decimals.</summary>
        public static bool IsDecimal(string text) { return Is(text, @"^[+-]?[0-9]+(\.[0-9]+)?$"); }

        /// <summary>A fixed-line number such as 010-12345678 or 0571-1234567-123.</summary>
        public static bool IsTel(string text) { return Is(text, @"^(0[0-9]{2,3}-?)?[0-9]{7,8}(-[0-9]{1,6})?$"); }

        /// <summary>A mainland mobile number: 11 digits starting with 1.</summary>
        public static bool IsMobile(string text) { return Is(text, @"^1[3-9][0-9]{9}$"); }
    }
}
