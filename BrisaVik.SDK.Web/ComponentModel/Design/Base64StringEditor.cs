/*
 * Shows a stored string in a drop-down editor in decoded form and writes the edited text back in
 * encoded form, using JavaScriptEncoding's Base64 decoder and encoder. One
 * Base64StringEditorControl is created on the first edit and reused on later edits through the
 * same editor instance.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using BrisaVik.SDK.Web.Text;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 设计器类:Base64字符串编辑器
    /// </summary>
    public sealed class Base64StringEditor : UITypeEditor
    {
        /// <summary>
        /// Created lazily in EditValue and kept for every later drop-down of this editor.
        /// </summary>
        private Base64StringEditorControl control = null;
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a design context, an instance or a service provider, the value comes back
            // unchanged and no drop-down opens.
            if ((context == null) || (context.Instance == null) || (provider == null))
            {
                return value;
            }

            IWindowsFormsEditorService service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (service == null)
            {
                return value;
            }
            if (control == null)
            {
                control = new Base64StringEditorControl();
            }
            control.wfes = service;
            if (value == null)
            {
                control.Value = string.Empty;
            }
            else
            {
                control.Value = JavaScriptEncoding.JavaScriptBase64Decoder((string)value);
            }
            // DropDownControl does not return until the drop-down closes, so control.Value below
            // already holds the edited text.
            service.DropDownControl(control);
            // Null or empty text gives an empty string instead of the encoding of an empty value.
            return string.IsNullOrEmpty(control.Value) ? string.Empty : JavaScriptEncoding.JavaScriptBase64Encoder(control.Value);
        }

    }
}
