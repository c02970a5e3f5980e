using System;
using System.Web;

namespace BrisaVik.SDK.Web.IO
{
    /// <summary>
    /// 描述文件辅助工具。
    /// </summary>
    public static class ToolUtility
    {
        private static readonly object lockobj = new object();
        private static DateTime lastTime = DateTime.MinValue;

        /// <summary>
        /// 生成一个唯一字符串，使用 年+月+日+时+分+秒+毫秒 组成。
        /// </summary>
        /// <returns>返回一个生成的文件名称。</returns>
        public static string MakeFileName()
        {
            ///年+月+日+时+分+秒
            DateTime dtm = System.DateTime.Now;
            lock (lockobj)
            {
                // A call within the clock's resolution of the previous one takes the next
                // millisecond, so no two calls return the same string.
                if (dtm < lastTime.AddMilliseconds(1))
                {
                    dtm = lastTime.AddMilliseconds(1);
                }
                lastTime = dtm;
            }
            int year = dtm.Year;
            int month = dtm.Month;
            int day = dtm.Day;
            int hour = dtm.Hour;
            int minute = dtm.Minute;
            int second = dtm.Second;
            int millisecond = dtm.Millisecond;

            // Month, day, hour, minute and second are padded to two digits. Millisecond is also
            // padded only to two, so 7 ms gives "07", 45 gives "45" and 123 gives "123".
            string syear = year.ToString();
            string smonth = (month < 10) ? "0" + month : month.ToString();
            string sday = (day < 10) ? "0" + day : day.ToString();
            string shour = (hour < 10) ? "0" + hour : hour.ToString();
            string sminute = (minute < 10) ? "0" + minute : minute.ToString();
            string ssecond = (second < 10) ? "0" + second : second.ToString();
            string smillisecond = (millisecond < 10) ? "0" + millisecond : millisecond.ToString();

            // With a four-digit year the result is 16 or 17 characters long.
            return syear + smonth + sday + shour + sminute + ssecond + smillisecond;
        }
        /// <summary>
        /// 将当前缩影页的相对URL Server.MapPath中的磁盘路径字符串剪切掉。
        /// </summary>
        /// <param name="page">当前缩影页。</param>
        /// <param name="url">URL。</param>
        /// <returns>返回一个以“~/”开头的URL。</returns>
        public static string UrlConvertor(this System.Web.UI.Page page, string url)
        {
            // Removes the physical path of the application root from url, then turns backslashes
            // into slashes. For example, root "C:\site\" and url "C:\site\img\a.png" give
            // "img/a.png". Replace is case-sensitive, and HttpContext.Current must be set.
            return url.Replace(page.Server.MapPath(System.Web.HttpContext.Current.Request.ApplicationPath), "").Replace("\\", "/");
        }

        /// <summary>
        /// 拼接缩影页MapPath所返回的字符串。
        /// </summary>
        /// <param name="page">当前缩影页。</param>
        /// <param name="url">URL。</param>
        /// <returns>返回拼好的URL。</returns>
        public static string UrlConvertorLocal(this System.Web.UI.Page page, string url) 
        {
            // Joins the mapped application root and url with slashes turned into backslashes. No
            // separator is added between them.
            return page.Server.MapPath(System.Web.HttpContext.Current.Request.ApplicationPath) + url.Replace("/", "\\");
        }
    }
}
