using System.ComponentModel;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 描述文件夹选择器对话框可见的界面。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), 
    System.Diagnostics.DebuggerNonUserCodeAttribute(), 
    System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FolderBrowserEditorForm_ka_KR
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal FolderBrowserEditorForm_ka_KR()
        {

        }
        /// <summary>
        /// 返回此类使用的缓存的 <see cref="System.Resources.ResourceManager"/> 实例。
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BrisaVik.SDK.Web.ComponentModel.Design.FolderBrowserEditorForm.ka-KR",
                            typeof(FolderBrowserEditorForm_ka_KR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
