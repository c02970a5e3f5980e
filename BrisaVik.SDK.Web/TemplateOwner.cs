using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 类:模板所有者,用于模板的动态初始化 
    /// </summary>
    [ToolboxItem(false)]
    public sealed class TemplateOwner : WebControl, INamingContainer
    {
        /// <summary>
        /// 构造函数:模板所有者
        /// </summary>
        public TemplateOwner(HtmlTextWriterTag tag) : base(tag) { }
        
        /// <summary>
        /// 构造函数:模板所有者
        /// </summary>
        public TemplateOwner(string tag) : base(tag) { }

        /// <summary>
        /// 构造函数:模板所有者
        /// </summary>
        public TemplateOwner() { }
    }

    /// <summary>
    /// 默认空模板类
    /// </summary>
    public sealed class DefaultEmptyTemplate : ITemplate
    {
        /// <summary>
        /// 实例化到指定控件
        /// </summary>
        public void InstantiateIn(Control owner) { }
    }
}
