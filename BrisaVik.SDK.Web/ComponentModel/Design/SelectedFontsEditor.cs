/*
 * A modal property editor for a string that holds several entries joined by a separator. The
 * separator comes from a SettingsAttribute on the edited property. Without that attribute, or
 * without a context, provider or editor service, the value comes back unchanged. The current
 * string is trimmed and split into an array for SelectedFontsEditorForm. When the dialog ends with
 * OK, the form's array is joined back with the same separator, and any other result returns the
 * original value. A new form is built for each edit and disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 描述多个属性编辑器。
    /// </summary>
    public class SelectedFontsEditor : UITypeEditor
    {
        /// <summary>
        /// Read again on each EditValue call; it holds "|" when the attribute is used without an
        /// argument.
        /// </summary>
        private SettingsAttribute settings;
        private SelectedFontsEditorForm control;

        /// <summary>
        /// 获取样式。
        /// </summary>
        /// <param name="context">上下文。</param>
        /// <returns>编辑器推荐的编辑样式。</returns>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 将新值应用于正由指定的上下文描述的对象。
        /// </summary>
        /// <param name="context">上下文。</param>
        /// <param name="provider">提供者。</param>
        /// <param name="value">要编辑的正由编辑器编辑的对象。</param>
        /// <returns>返回由用户输入的新对象值。</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.Instance == null || provider == null)
            {
                return value;
            }
            // Read per call, so each property can carry its own separator.
            settings = context.PropertyDescriptor.Attributes[typeof(SettingsAttribute)] as SettingsAttribute;

            if (settings == null)
            {
                return value;
            }

            IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            if (edSvc == null)
            {
                return value;
            }

            try
            {
                if (control == null)
                {
                    control = new SelectedFontsEditorForm();
                }
                control.Separator = settings.separator;
                // Split treats every character of the separator as a split point, so ",;" splits
                // on either character. With "|", "A|B" gives ["A","B"] and "A||B" gives
                // ["A","","B"]; a null value gives an empty array.
                control.Value = value == null ? new string[0] : value.ToString().Trim().Split(settings.separator.ToCharArray());

                if (edSvc.ShowDialog(control) == DialogResult.OK)
                {
                    string str = string.Empty;
                    int index = 0;
                    // Example with "|": ["A","B"] gives "A|B"; the index check keeps a separator
                    // off the front.
                    foreach (string item in control.Value)
                    {
                        if (index == 0)
                        {
                            str += item;
                        }
                        else
                        {
                            str += settings.separator;
                            str += item;
                        }
                        index++;
                    }
                    // A trailing separator is trimmed. For example, with "|", ["A",""] gives "A|"
                    // and then "A".
                    if (str.EndsWith(settings.separator))
                    {
                        str = str.Remove(str.Length - settings.separator.Length, settings.separator.Length);
                    }
                    return str;

                }
            }
            finally
            {
                // Runs after both OK and cancel, so the next edit starts with a fresh form.
                control.Dispose();
                control = null;
            }

            // Reached when the dialog result is anything but OK.
            return value;
        }

        /// <summary>
        /// 编辑属性设置。
        /// </summary>
        public class SettingsAttribute : Attribute
        {
            /// <summary>
            /// Used both as the join string and, split into characters, as the set of split points.
            /// </summary>
            internal string separator = "|";

            /// <summary>
            /// 初始化<see cref="BrisaVik.SDK.Web.ComponentModel.Design.SelectedFontsEditor.SettingsAttribute"/>类的新实例。
            /// </summary>
            public SettingsAttribute(string separator) 
            {
                this.separator = separator;
            }

            /// <summary>
            /// 初始化<see cref="BrisaVik.SDK.Web.ComponentModel.Design.SelectedFontsEditor.SettingsAttribute"/>类的新实例。
            /// </summary>
            public SettingsAttribute() { }  
        }
    }
}
