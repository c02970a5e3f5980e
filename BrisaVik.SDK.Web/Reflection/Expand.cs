using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection;

namespace BrisaVik.SDK.Web.Reflection
{
    /// <summary>
    /// 扩展类:反射类型 
    /// </summary>
    public static class Expand
    {
        /// <summary>
        /// 写入程序集信息
        /// </summary>
        /// <param name="control">控制</param>
        public static void LiteralAssemblyInfo(this Control control)
        {
            // GetCustomAttribute returns null when the assembly lacks the attribute, and the
            // member access on that null then throws NullReferenceException. The values are
            // inserted as they are, without escaping.
            control.Controls.Add(new LiteralControl("<!--Title:" + ((AssemblyTitleAttribute)(Attribute.GetCustomAttribute(control.GetType().Assembly, typeof(AssemblyTitleAttribute)))).Title + "-->"));
            control.Controls.Add(new LiteralControl("<!--Company:" + ((AssemblyCompanyAttribute)(Attribute.GetCustomAttribute(control.GetType().Assembly, typeof(AssemblyCompanyAttribute)))).Company + "-->"));
            control.Controls.Add(new LiteralControl("<!--Description:" + ((AssemblyDescriptionAttribute)(Attribute.GetCustomAttribute(control.GetType().Assembly, typeof(AssemblyDescriptionAttribute)))).Description + "-->"));
            control.Controls.Add(new LiteralControl("<!--Product:" + ((AssemblyProductAttribute)(Attribute.GetCustomAttribute(control.GetType().Assembly, typeof(AssemblyProductAttribute)))).Product + "-->"));
            control.Controls.Add(new LiteralControl("<!--Copyright:" + ((AssemblyCopyrightAttribute)(Attribute.GetCustomAttribute(control.GetType().Assembly, typeof(AssemblyCopyrightAttribute)))).Copyright + "-->"));
        }
    }
}
