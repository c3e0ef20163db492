using System;
using System.Security.Cryptography;
using System.Text;

namespace MelteLio.Common.Utils
{
    public static class EncryptHelper
    {
        /// <summary>
        /// The program's DES key (a setting, not a licence: no licence key is held by this install).
        /// </summary>
        public static readonly string DesKey = "MelteLio";

        /// <summary>
        /// SHA-1 of the UTF-8 text as 40 upper-case hex digits (cache keys).
        /// </summary>
        public static string Sha1EnCode(string text)
        {
            using (var sha1 = SHA1.Create())
            {
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
            }
        }

        /// <summary>
        /// DES-CBC (key and IV = the key's first 8 characters) of Base64 text; throws when the text was not so encoded.
        /// </summary>
        public static string DesDeCode(string base64, string key)
        {
            using (var des = Des(key))
            {
                byte[] data = Convert.FromBase64String(base64);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        internal static string DesEnCode(string text, string key)
        {
            using (var des = Des(key))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        static DES Des(string key)
        {
            var des = DES.Create();
            des.Key = des.IV = Encoding.UTF8.GetBytes((key ?? "").PadRight(8).Substring(0, 8));
            return des;
        }
    }

    /// <summary>
    /// Machine codes shown to the user, and activation codes entered by the user.
    /// </summary>
    public static class DESEncrypt
    {
        public static string EncryptCommon(string text)
        {
            return EncryptHelper.DesEnCode(text, EncryptHelper.DesKey);
        }

        /// <summary>
        /// Decodes an activation code with the vendor's licence key, which this install does not hold:
        /// every code is refused.
        /// </summary>
        public static string Decrypt(string code)
        {
            throw new CryptographicException("No licence key is held by this install.");
        }
    }
}
