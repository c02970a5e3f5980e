/*
 * A property-grid collection editor for HeadItem lists. It creates only HeadItem entries, allows
 * no multiple selection, lets any entry be removed, and opens as a modal dialog whenever a
 * descriptor context is supplied.
 */
namespace BrisaVik.SDK.Web.Controls.Manage {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using System.Drawing.Design;

    internal sealed class HeadItemCollectionEditor : CollectionEditor {
        public HeadItemCollectionEditor(Type type) : base(type) { }
        protected override bool CanSelectMultipleInstances() {
            return false;
        }
        protected override bool CanRemoveInstance(object value) {
            return true;
        }
        protected override Type CreateCollectionItemType() {
            return typeof(HeadItem);
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if (context != null) {
                return UITypeEditorEditStyle.Modal;
            } else {
                return base.GetEditStyle(context);
            }
        }
        /// <summary>
        /// The new item's Text is set from the ID it was given at creation, so both start out
        /// equal.
        /// </summary>
        protected override object CreateInstance(Type itemType) {
            HeadItem Item = base.CreateInstance(itemType) as HeadItem;
            Item.Text = Item.ID;
            return Item;
        }
    }
}
