/*
 * Designer for CenterHead, whose table holds menu, left, center and right cells. It exposes three
 * of the cells as editable templates. For the preview, it copies the control's appearance onto the
 * inner table, sizes each cell and gives it a background image (the configured one or an embedded
 * default), then renders the control to an HTML string. Initialize must run first, since it stores
 * the component and switches on the template editing that TemplateGroups serves. Rendering errors
 * come back as the exception text.
 */
namespace BrisaVik.SDK.Web.Controls.Manage {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.IO;
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using BrisaVik.SDK.Web.Controls.Properties;
    using System.Drawing.Design;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
    using BrisaVik.SDK.Web.Reflection;
    using System.ComponentModel.Design;
    using System.ComponentModel;

    internal class CenterHeadDesigner : CompositeControlDesigner {
        /// <summary>
        /// The component the base designer holds, cast once in Initialize so the preview code can
        /// reach its table and cells.
        /// </summary>
        private CenterHead _CenterHead;

        /// <summary>
        /// Each group holds one template definition whose property name matches a template property
        /// of CenterHead; the final false lets the template hold markup other than server controls.
        /// The right cell gets no group, so it is not editable as a template.
        /// </summary>
        public override TemplateGroupCollection TemplateGroups {
            get {
                TemplateGroupCollection collection = new TemplateGroupCollection();
                TemplateGroup group;
                TemplateDefinition template;
                CenterHead compositeControl = (CenterHead)base.Component;
                group = new TemplateGroup("MenuCellTemplate");
                template = new TemplateDefinition(this, "MenuCellTemplate", compositeControl, "MenuCellTemplate", false);
                group.AddTemplateDefinition(template);
                collection.Add(group);
                group = new TemplateGroup("LeftCellTemplate");
                template = new TemplateDefinition(this, "LeftCellTemplate", compositeControl, "LeftCellTemplate", false);
                group.AddTemplateDefinition(template);
                collection.Add(group);
                group = new TemplateGroup("CenterCellTemplate");
                template = new TemplateDefinition(this, "CenterCellTemplate", compositeControl, "CenterCellTemplate", false);
                group.AddTemplateDefinition(template);
                collection.Add(group);
                return collection;
            }
        }

        public override void Initialize(System.ComponentModel.IComponent Component) {
            base.Initialize(Component);
            _CenterHead = (CenterHead)Component;
            // Turns on template editing mode, which the groups above need in order to be offered
            // on the design surface.
            base.SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
        }

        public override string GetDesignTimeHtml() {
            try {
                // The table and cells must exist before the steps below style them.
                base.CreateChildControls();

                this._CenterHead.Table.CellPadding = 0;
                this._CenterHead.Table.CellSpacing = 0;

                this._CenterHead.Table.BackColor = _CenterHead.BackColor;
                this._CenterHead.Table.BorderColor = _CenterHead.BorderColor;
                this._CenterHead.Table.BorderStyle = _CenterHead.BorderStyle;
                this._CenterHead.Table.BorderWidth = _CenterHead.BorderWidth;

                this._CenterHead.Table.Width = _CenterHead.Width;
                this._CenterHead.Table.Height = _CenterHead.Height;
                // Fixed layout makes the browser use the given column widths instead of sizing
                // columns to content, and hidden overflow clips what does not fit.
                this._CenterHead.Table.Style["table-layout"] = "fixed";
                this._CenterHead.Table.Style["overflow"] = "hidden";

                this._CenterHead.MenuCell.Height = _CenterHead.Height;
                this._CenterHead.MenuCell.Width = _CenterHead.MenuCellWidth;
                this._CenterHead.MenuCell.Style["overflow"] = "hidden";
                this._CenterHead.MenuCell.Style["background-position"] = "left top";
                // IsNullOrEmpty treats a null and an empty path alike, falling back to the
                // embedded Menu.gif through the control's GetWebResourceUrl; the left, center and
                // right cells follow the same rule with their own files.
                if (string.IsNullOrEmpty(this._CenterHead.MenuCellBackImage)) {
                    this._CenterHead.MenuCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.GetWebResourceUrl("Menu.gif")) + ")";
                } else {
                    this._CenterHead.MenuCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.MenuCellBackImage) + ")";
                }

                this._CenterHead.LeftCell.Height = _CenterHead.Height;
                this._CenterHead.LeftCell.Width = _CenterHead.LeftCellWidth;
                this._CenterHead.LeftCell.Style["overflow"] = "hidden";
                this._CenterHead.LeftCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterHead.LeftCellBackImage)) {
                    this._CenterHead.LeftCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.GetWebResourceUrl("Left.gif")) + ")";
                } else {
                    this._CenterHead.LeftCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.LeftCellBackImage) + ")";
                }

                this._CenterHead.CenterCell.Height = _CenterHead.Height;
                // An empty CenterCellWidth leaves the width as "auto", so this cell takes what the
                // other cells leave: in a 1000 px table with menu 200, left 100 and right 100, it
                // gets the remaining 600.
                if (this._CenterHead.CenterCellWidth.IsEmpty) {
                    this._CenterHead.CenterCell.Style["width"] = "auto";
                } else {
                    this._CenterHead.CenterCell.Width = _CenterHead.CenterCellWidth;
                }
                this._CenterHead.CenterCell.Style["overflow"] = "hidden";
                this._CenterHead.CenterCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterHead.CenterCellBackImage)) {
                    this._CenterHead.CenterCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.GetWebResourceUrl("Center.gif")) + ")";
                } else {
                    this._CenterHead.CenterCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.CenterCellBackImage) + ")";
                }

                this._CenterHead.RightCell.Height = _CenterHead.Height;
                this._CenterHead.RightCell.Width = _CenterHead.RightCellWidth;
                this._CenterHead.RightCell.Style["overflow"] = "hidden";
                this._CenterHead.RightCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterHead.RightCellBackImage)) {
                    this._CenterHead.RightCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.GetWebResourceUrl("Right.gif")) + ")";
                } else {
                    this._CenterHead.RightCell.Style["background-image"] = "url(" + this._CenterHead.ResolveClientUrl(this._CenterHead.RightCellBackImage) + ")";
                }

                StringWriter sw = new StringWriter();
                HtmlTextWriter tw = new HtmlTextWriter(sw);

                // The designer needs the markup as a string, so rendering goes to a string writer.
                this._CenterHead.RenderControl(tw);

                return sw.ToString();
            } catch (Exception ex) {
                // Returning the exception text shows the failure on the design surface instead of
                // letting it escape to the host.
                return ex.ToString();
            }
        }
    }
}
