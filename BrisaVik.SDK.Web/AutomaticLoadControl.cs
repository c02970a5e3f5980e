/*
 * Builds the site root URL from the current request, so HttpContext.Current must be set.
 */
using System.Web;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 提供自动加载控件所需的当前站点信息。
    /// </summary>
    public static class AutomaticLoadControl
    {
        /// <summary>
        /// 返回当前请求所在站点的根网址，以“/”结尾，例如“http://host:port/app/”。
        /// </summary>
        public static string UrlRoot
        {
            get
            {
                HttpRequest request = HttpContext.Current.Request;
                string path = request.ApplicationPath;
                // GetLeftPart keeps scheme, host and port; an application path of "/" stays as is,
                // while "/app" becomes "/app/".
                return request.Url.GetLeftPart(System.UriPartial.Authority) + (path.EndsWith("/") ? path : path + "/");
            }
        }
    }
}
