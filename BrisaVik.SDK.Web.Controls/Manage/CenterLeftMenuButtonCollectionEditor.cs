/*
 * Configures the design-time collection editor for lists of CenterLeftMenuButton items. It opens
 * as a modal dialog, allows one item to be selected at a time and allows any item to be removed.
 * Each new button starts with its ID copied into its text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Drawing.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// 服务器端菜单控件左侧直排二级菜单集合编辑类
    /// </summary>
    internal class CenterLeftMenuButtonCollectionEditor : CollectionEditor
    {
        #region "构造函数"

        public CenterLeftMenuButtonCollectionEditor(Type type)
            : base(type)
        {
        }

        #endregion

        #region "方法"

        /// <summary>
        /// 重写方法确定集合是否允许同时选择多个成员
        /// </summary>
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override bool CanRemoveInstance(Object value)
        {
            return true;
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(CenterLeftMenuButton);
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // When a context is supplied the editor always opens modally; with no context the base
            // class decides the style.
            if (context != null)
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }

        protected override Object CreateInstance(Type itemType)
        {
            CenterLeftMenuButton buttonTemp = base.CreateInstance(itemType) as CenterLeftMenuButton;
            // Copies the freshly created button's ID into Text, so the new entry shows that ID as
            // its label.
            buttonTemp.Text = buttonTemp.ID;
            return buttonTemp;
        }
        #endregion
    }
}
