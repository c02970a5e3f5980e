/*
 * String extensions that convert text to and from Base64 through UTF-8 bytes. Any exception in
 * either direction is rethrown as a plain Exception. Its message joins a fixed prefix with the
 * inner message, and the inner exception itself is not kept.
 */
using System;
using System.Text;

namespace BrisaVik.SDK.Web.Text
{
    /// <summary>
    /// 提供JavaScript编辑器对文本作规范化编码。
    /// </summary>
    public static class JavaScriptEncoding
    {
        /// <summary>
        /// 基础64位转码，返回文本编码后的字符串类型。
        /// </summary>
        /// <param name="value">要进行编码的字符串。</param>
        /// <returns>使用Base64数字编码将指定的字节数组的值转换为其等效的字符串表示形式。</returns>
        public static string JavaScriptBase64Encoder(this String value)
        {
            try
            {
                Byte[] encode = new Byte[value.Length];
                // Example: "ab" gives the bytes 61 62, which encode to "YWI=".
                encode = System.Text.Encoding.UTF8.GetBytes(value);
                return Convert.ToBase64String(encode);
            }
            catch (Exception e)
            {
                // A null value throws inside the try block, so it is reported here as well.
                throw new Exception("Error in Base64Encoder" + e.Message);
            }
        }

        /// <summary>
        /// 基础64位编码，返回文本编码前的字符串类型。
        /// </summary>
        /// <param name="value">要进行解码的字符串。</param>
        /// <returns>使用Base64数字编码将指定的字符串转换为其等效的字节数组。</returns>
        public static string JavaScriptBase64Decoder(this String value)
        {
            try
            {
                UTF8Encoding encoder = new UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();
                // Malformed Base64 throws a FormatException, which the catch block rewraps.
                Byte[] code = Convert.FromBase64String(value);
                // The character count is computed first so the buffer exactly fits the decoded
                // text. Invalid UTF-8 bytes become replacement characters rather than errors.
                int charCount = utf8Decode.GetCharCount(code, 0, code.Length);
                Char[] decodedChar = new Char[charCount];
                utf8Decode.GetChars(code, 0, code.Length, decodedChar, 0);
                return new String(decodedChar);
            }
            catch (Exception e)
            {
                throw new Exception("Error in Base64Decoder" + e.Message);
            }   
        }
    }
}
