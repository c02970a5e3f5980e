using System.Web.UI.WebControls;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// Web 控件的基类。
    /// </summary>
    public abstract class BaseWebControl : WebControl
    {
    }
}
