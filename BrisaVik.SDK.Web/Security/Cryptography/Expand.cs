/*
 * A string extension that returns the MD5 hash of the text as lowercase hexadecimal. Null or empty
 * text yields an empty string.
 */
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace BrisaVik.SDK.Web.Security.Cryptography
{
    /// <summary>
    /// 提供安全算法和散列数据扩展。
    /// </summary>
    public static class Expand
    {
        /// <summary>
        /// 用 MD5 哈希算法加密。
        /// </summary>
        /// <param name="value">要编码的字符串。</param>
        /// <returns>MD5编码后的字符串。</returns>
        public static string GetMD5(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            MD5CryptoServiceProvider cspMD5 = new MD5CryptoServiceProvider();
            // Bytes come from the system's default code page, so the same text can hash
            // differently on machines with different defaults.
            byte[] source = System.Text.Encoding.Default.GetBytes(value);
            byte[] md5 = cspMD5.ComputeHash(source);
            string md5str = "";
            for (int i = 0; i < md5.Length; i++)
            {
                // Each byte becomes two lowercase hex digits: 0x0a gives "a", padded to "0a". The
                // sixteen hash bytes therefore always give 32 characters.
                md5str += md5[i].ToString("x", Thread.CurrentThread.CurrentUICulture).PadLeft(2, '0');
            }
            cspMD5.Clear();
            return md5str;
        }
    }
}
