/*
 * Extension methods that convert strings to and from Base64 over their UTF-8 bytes. Any failure is
 * rethrown as a plain Exception whose message is the method name followed directly by the original
 * message text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

namespace BrisaVik.SDK.Web.Text
{
    /// <summary>
    /// 编码模块类
    /// </summary>
    public static class Encoding
    {
        /// <summary>
        /// 方法:Base64的解密
        /// </summary>
        public static string Base64Decoder(this string value)
        {
            try
            {
                // "aGk=" decodes to "hi"; null or malformed Base64 throws here and is rewrapped.
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value));
            }
            catch (Exception ex)
            {
                throw new Exception("Error in Base64Decoder" + ex.Message);
            }
        }

        /// <summary>
        /// 方法:Base64的编码
        /// </summary>
        public static string Base64Encoder(this string value)
        {
            try
            {
                // "hi" encodes to "aGk="; null input throws here and is rewrapped.
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
            }
            catch (Exception ex)
            {
                throw new Exception("Error in Base64Encoder" + ex.Message);
            }
        }

    }
}
