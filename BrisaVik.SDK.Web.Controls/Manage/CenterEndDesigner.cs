/*
 * Produces the design-time HTML preview for a CenterEnd control. Initialize keeps a typed
 * reference to the control, and GetDesignTimeHtml uses it in a fixed order. First it makes sure
 * the child controls exist. It then copies the control's colours, border and size onto the inner
 * table and gives each of the four cells its height, width and background image. Finally it
 * renders the whole control to a string. Any exception becomes the returned text, so the designer
 * shows the error in place of the preview.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Resources;
using System.Web.UI.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// 服务器端菜单控件中部尾端设计辅助类
    /// </summary>
    internal class CenterEndDesigner : CompositeControlDesigner
    {
        /// <summary>
        /// Typed reference to the control being designed. It stays null until Initialize runs, and
        /// GetDesignTimeHtml reads it on every call.
        /// </summary>
        private CenterEnd _CenterEnd;

        /// <summary>
        /// 页面设计器初始化
        /// </summary>
        /// <param name="Component"></param>
        public override void Initialize(IComponent Component)
        {
            base.Initialize(Component);
            // The cast throws InvalidCastException if this designer is attached to anything other
            // than a CenterEnd.
            this._CenterEnd = (CenterEnd)Component;
        }

        public override string GetDesignTimeHtml()
        {
            string str;
            StringWriter sw;
            HtmlTextWriter htmlTextWriter;
            try
            {
                // Builds the composite's child controls before anything else, because Table and
                // the four cells are read straight after and must already exist.
                this.CreateChildControls();

                this._CenterEnd.Table.CellPadding = 0;
                this._CenterEnd.Table.CellSpacing = 0;
                this._CenterEnd.Table.BorderWidth = Unit.Pixel(0);
                this._CenterEnd.Table.BackColor = this._CenterEnd.BackColor;
                this._CenterEnd.Table.BorderColor = this._CenterEnd.BorderColor;
                this._CenterEnd.Table.BorderStyle = this._CenterEnd.BorderStyle;
                this._CenterEnd.Table.BorderWidth = this._CenterEnd.BorderWidth;
                this._CenterEnd.Table.Width = this._CenterEnd.Width;
                this._CenterEnd.Table.Height = this._CenterEnd.Height;
                // Fixed table layout makes the browser use the cell widths set below instead of
                // sizing columns to their content. Overflow hidden clips whatever does not fit.
                this._CenterEnd.Table.Style["table-layout"] = "fixed";
                this._CenterEnd.Table.Style["overflow"] = "hidden";

                this._CenterEnd.MenuCell.Height = this._CenterEnd.Height;
                this._CenterEnd.MenuCell.Width = this._CenterEnd.MenuCellWidth;
                this._CenterEnd.MenuCell.Style["overflow"] = "hidden";
                this._CenterEnd.MenuCell.Style["background-position"] = "left top";
                // An empty MenuCellBackImage falls back to the embedded Menu.gif. In both branches
                // the URL is resolved for the client and wrapped in url(...) for CSS. The left,
                // centre and right cells repeat this pattern with their own properties and default
                // images.
                if (string.IsNullOrEmpty(this._CenterEnd.MenuCellBackImage))
                {
                    this._CenterEnd.MenuCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.GetWebResourceUrl("Menu.gif")) + ")";
                }
                else
                {
                    this._CenterEnd.MenuCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.MenuCellBackImage) + ")";
                }

                this._CenterEnd.LeftCell.Height = this._CenterEnd.Height;
                this._CenterEnd.LeftCell.Width = this._CenterEnd.LeftCellWidth;
                this._CenterEnd.LeftCell.Style["overflow"] = "hidden";
                this._CenterEnd.LeftCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterEnd.LeftCellBackImage))
                {
                    this._CenterEnd.LeftCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.GetWebResourceUrl("Left.gif")) + ")";
                }
                else
                {
                    this._CenterEnd.LeftCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.LeftCellBackImage) + ")";
                }

                this._CenterEnd.CenterCell.Height = this._CenterEnd.Height;
                // With no CenterCellWidth the centre cell gets width auto, so under the fixed
                // layout it takes the width the other cells leave. For example, a 600px table with
                // 100px menu, 20px left and 20px right cells leaves roughly 460px for the centre.
                if (this._CenterEnd.CenterCellWidth.IsEmpty)
                {
                    this._CenterEnd.CenterCell.Style["width"] = "auto";
                }
                else
                {
                    this._CenterEnd.CenterCell.Width = this._CenterEnd.CenterCellWidth;
                }
                this._CenterEnd.CenterCell.Style["overflow"] = "hidden";
                this._CenterEnd.CenterCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterEnd.CenterCellBackImage))
                {
                    this._CenterEnd.CenterCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.GetWebResourceUrl("Center.gif")) + ")";
                }
                else
                {
                    this._CenterEnd.CenterCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.CenterCellBackImage) + ")";
                }

                this._CenterEnd.RightCell.Height = this._CenterEnd.Height;
                this._CenterEnd.RightCell.Width = this._CenterEnd.RightCellWidth;
                this._CenterEnd.RightCell.Style["overflow"] = "hidden";
                this._CenterEnd.RightCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(this._CenterEnd.RightCellBackImage))
                {
                    this._CenterEnd.RightCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.GetWebResourceUrl("Right.gif")) + ")";
                }
                else
                {
                    this._CenterEnd.RightCell.Style["background-image"] = "url(" + _CenterEnd.ResolveClientUrl(this._CenterEnd.RightCellBackImage) + ")";
                }

                // Renders the control through an HtmlTextWriter into a StringWriter, and that
                // markup is the preview the designer displays.
                sw = new StringWriter();
                htmlTextWriter = new HtmlTextWriter(sw);
                this._CenterEnd.RenderControl(htmlTextWriter);
                str = sw.ToString();
            }
            catch(Exception ex)
            {
                // The exception's full text is returned as the preview, so a styling or rendering
                // error shows on the design surface instead of propagating.
                str = ex.ToString();
            }
            return str;
        }
    }
}
