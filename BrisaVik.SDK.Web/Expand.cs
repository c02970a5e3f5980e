/*
 * String helpers: one joins an array into a comma-separated string, and a reversible pair escapes
 * and unescapes &, double quotes, < and > for client-side output.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BrisaVik.SDK.Web
{
    public static class Expand
    {
        /// <summary>
        /// 数组扩展方法:构建以逗号分割的字符串
        /// </summary>
        public static String BuildCommaDelimitedStringFromList(this string[] list, Boolean forceLowerCase)
        {
            string value = string.Empty;
            // Items are trimmed and joined with no spaces: [" A ", "B"] with forceLowerCase gives
            // "a,b". An empty array gives an empty string, and a null item throws at Trim.
            for (int i = 0; i < list.Length; i++)
            {
                if (i > 0)
                {
                    value += ",";
                }

                string item = list[i].Trim();
                if (forceLowerCase == true)
                {
                    item = item.ToLowerInvariant();
                }

                value += item;
            }
            return value;
        }

        /// <summary>
        /// 字符串扩展方法:Html编码HTML
        /// </summary>
        public static string ClientHtmlEncode(this string html)
        {
            // Each pair first tags an already escaped entity with an x, then escapes the raw
            // character, so the order matters; "a<b" becomes "a&lt;b".
            html = html.Replace("&amp;", "&ampx;");
            // Escaping & before the other characters keeps the &lt;, &gt; and &quot; produced
            // later from being escaped again; the text "&lt;" in the input becomes "&amp;lt;".
            html = html.Replace("&", "&amp;");
            html = html.Replace("&quot;", "&quotx;");
            html = html.Replace("\"", "&quot;");
            html = html.Replace("&lt;", "&ltx;");
            html = html.Replace("<", "&lt;");
            html = html.Replace("&gt;", "&gtx;");
            html = html.Replace(">", "&gt;");
            return html;
        }

        /// <summary>
        /// 字符串扩展方法:Html解码HTML
        /// </summary>
        public static string ClientHtmlDecode(this string html)
        {
            // Undoes ClientHtmlEncode by running the pairs in reverse, with &amp; handled last, so
            // the encoded "&amp;lt;" comes back as the text "&lt;" and not as "<".
            html = html.Replace("&gt;", ">");
            html = html.Replace("&gtx;", "&gt;");
            html = html.Replace("&lt;", "<");
            html = html.Replace("&ltx;", "&lt;");
            html = html.Replace("&quot;", "\"");
            html = html.Replace("&quotx;", "&quot;");
            html = html.Replace("&amp;", "&");
            html = html.Replace("&ampx;", "&amp;");
            return html;
        }
    }
}
