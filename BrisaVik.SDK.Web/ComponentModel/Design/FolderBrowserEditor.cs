/*
 * A modal property editor that lets the designer pick a folder of the web project. EditValue gets
 * the editor service from the provider and the web application from the edited control's site. It
 * strips a leading "~/" from the current value to preselect it in FolderBrowserEditorForm. After
 * the dialog it prefixes the root item's app-relative URL to either the chosen path or the old
 * one, and a result equal to that root URL alone becomes an empty string. The dialog is created
 * for each edit and disposed in the finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 描述项目中目录编辑控件。
    /// </summary>
    public class FolderBrowserEditor : UITypeEditor
    {
        /// <summary>
        /// Dialog for the current edit; it is null between edits because the finally block disposes
        /// it and clears the field.
        /// </summary>
        private FolderBrowserEditorForm dlg;

        /// <summary>
        /// 返回此编辑器推荐的编辑样式。
        /// </summary>
        /// <param name="context">上下文可用于获取附加的环境信息。</param>
        /// <returns>返回此编辑器推荐的编辑样式。</returns>
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 将新值应用于正由指定的上下文描述的对象。
        /// </summary>
        /// <param name="context">可用于提取其他上下文信息的上下文。</param>
        /// <param name="provider">编辑器可以使用以获得服务的服务提供程序。</param>
        /// <param name="value">要编辑的正由编辑器编辑的对象。 </param>
        /// <returns>返回由用户输入的新对象值。此返回值应始终为新值，而不应该是指示取消操作的null 引用（Visual Basic 中为 Nothing）。如果编辑器设置为为只读，则应返回原始值。</returns>
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, an instance or a provider no dialog can be shown, so the value is
            // returned unchanged.
            if (context == null || context.Instance == null || provider == null)
            {
                return value;
            }
           
            IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (edSvc == null)
            {
                return value;
            }

            // The cast expects the edited instance to be a web control whose site can supply
            // IWebApplication.
            System.Web.UI.Control ctl = (System.Web.UI.Control)context.Instance;
            IWebApplication webApplication = (IWebApplication)ctl.Site.GetService(typeof(IWebApplication));

            if (dlg == null)
            {
                dlg = new FolderBrowserEditorForm(webApplication, edSvc);
            }

            string text = string.Empty;

            try
            {
                if (value != null)
                {
                    text = (string)value;
                    // Example: "~/images/" becomes "images/", so the dialog gets a path relative
                    // to the project root.
                    if (text.StartsWith("~/"))
                    {
                        text = text.Remove(0, 2);
                    }
                    dlg.SelectedPath = text;
                }

                if (edSvc.ShowDialog(dlg) == DialogResult.OK)
                {
                    text = webApplication.RootProjectItem.AppRelativeUrl + dlg.SelectedPath;
                }
                else
                {
                    // On cancel the old path is prefixed again, so with a root URL of "~/" the
                    // value "~/images/" comes back as "~/images/".
                    text = webApplication.RootProjectItem.AppRelativeUrl + text;
                }
                // An empty selection yields only the root URL, which is turned into an empty
                // string rather than pointing at the root.
                if (text == webApplication.RootProjectItem.AppRelativeUrl)
                {
                    text = string.Empty;
                }

            }
            finally 
            {
                if (dlg != null)
                {
                    dlg.Dispose();
                    dlg = null;
                }
            }

            return text;
        }
    }
}
