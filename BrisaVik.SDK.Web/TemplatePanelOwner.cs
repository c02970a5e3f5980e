using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 表示此类不被设计为使用在工具箱中，一个实现模板面板所有者的类。
    /// </summary>
    [ToolboxItem(false)]
    public sealed class TemplatePanelOwner : Panel, INamingContainer
    {}
}
