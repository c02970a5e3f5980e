/*
 * Produces the design-time HTML for the ImageView control by styling the control's own child
 * pieces and then rendering it to a string. Initialize stores the component being designed, and
 * GetDesignTimeHtml relies on that stored reference. GetDesignTimeHtml first asks the control to
 * rebuild its children. It then derives a content box from the control's Width, Height and
 * BorderImageWidth. Next it sizes the content, the image and eight frame pieces (four corners and
 * four edges), gives each piece a background image, and moves each one with relative CSS offsets.
 * Any exception during this work is returned as designer error markup instead of being thrown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.Design;
using System.IO;
using BrisaVik.SDK.Web.Controls.Properties;
using System.Drawing;
namespace BrisaVik.SDK.Web.Controls
{
        /// <summary>
        /// This class provides design-time support for the 
        /// ImageView server control.
        /// </summary>
        class ImageViewDesigner : System.Web.UI.Design.ControlDesigner
        {
                /// <summary>
                /// Assigned only in Initialize, so GetDesignTimeHtml depends on the designer having
                /// been initialized first; if it is still null, the first member access throws and
                /// the catch block turns that into error markup.
                /// </summary>
                private ImageView imageViewControl;
                /// <summary>
                /// Gets the HTML markup that is used at design time to
                /// represent the control.
                /// </summary>
                public override string GetDesignTimeHtml()
                {
                       // The whole sizing, styling and rendering sequence sits inside this try, so
                       // a bad property value or a missing child piece shows up as error HTML on
                       // the design surface rather than as an exception in the designer.
                       try
                        {
                                // Request the actual control to create its child controls 
                                // before rendering the control
                                ICompositeControlDesignerAccessor accessor =
                                                imageViewControl as ICompositeControlDesignerAccessor;
                                // If the control does not expose the accessor, no rebuild happens
                                // and the styles below go onto whatever child pieces already
                                // exist.
                                if (accessor != null)
                                {
                                        // The rebuild runs before any style is written, so the
                                        // style assignments below land on the children that this
                                        // call will render.
                                        accessor.RecreateChildControls();
                                }
                                // Hides anything that falls outside the control's Width by Height
                                // box, including frame pieces shifted by the relative offsets
                                // further down.
                                imageViewControl.Style["overflow"] = "hidden";
                                // Each Unit is reduced to its numeric Value and cast to int, which
                                // drops any fraction and ignores the unit type. An empty Unit has
                                // a Value of 0, so an unset Width with a border of 10 gives a
                                // contentWidth of -20.
                                int width = (int)imageViewControl.Width.Value, height = (int)imageViewControl.Height.Value, borderWidth = (int)imageViewControl.BorderImageWidth.Value;
                                // The frame takes one border thickness from each side. For
                                // example, width 200, height 100 and border 10 give a 180 by 80
                                // content box, and the worked numbers in later comments use these
                                // values.
                                int contentWidth = width - borderWidth * 2;
                                int contentHeight = height - borderWidth * 2;
                                // A padding border changes the content and image sizes only when a
                                // style is set and a width is also given. In every other case the
                                // content and image fill the whole content box.
                                if (imageViewControl.PaddingBorderStyle != BorderStyle.NotSet)
                                {
                                        if (!imageViewControl.PaddingBorderWidth.IsEmpty)
                                        {
                                                // The padding border is drawn on both sides, so
                                                // twice its width is taken off. With a 180 px
                                                // content width and bw 2, Content and Image each get
                                                // 176px.
                                                int bw = (int)imageViewControl.PaddingBorderWidth.Value;
                                                imageViewControl.Content.Style["width"] = (contentWidth - bw * 2).ToString() + "px";
                                                imageViewControl.Content.Style["height"] = (contentHeight - bw * 2).ToString() + "px";
                                                imageViewControl.Image.Style["width"] = (contentWidth - bw * 2).ToString() + "px";
                                                imageViewControl.Image.Style["height"] = (contentHeight - bw * 2).ToString() + "px";
                                                // Builds a CSS border shorthand from the width text,
                                                // the lower-cased style name and a colour. For
                                                // example, a 2px Dashed border with no colour
                                                // becomes "2px dashed #000000", because an empty
                                                // PaddingBorderColor falls back to black.
                                                imageViewControl.Content.Style["border"] = imageViewControl.PaddingBorderWidth.ToString() + " " + (imageViewControl.PaddingBorderStyle == BorderStyle.NotSet ? "none" : imageViewControl.PaddingBorderStyle.ToString().ToLower()) + " " + (imageViewControl.PaddingBorderColor.IsEmpty ? "#000000" : ColorTranslator.ToHtml(imageViewControl.PaddingBorderColor));
                                        }
                                        else
                                        {
                                                // A style is set but no padding border width is
                                                // given, so no inner border is drawn and nothing is
                                                // taken off the content box.
                                                imageViewControl.Content.Style["width"] = contentWidth.ToString() + "px";
                                                imageViewControl.Content.Style["height"] = contentHeight.ToString() + "px";
                                                imageViewControl.Image.Style["width"] = contentWidth.ToString() + "px";
                                                imageViewControl.Image.Style["height"] = contentHeight.ToString() + "px";
                                        }
                                }
                                else
                                {
                                        // With no padding border style, Content and Image take the
                                        // full content box, for example 180px by 80px.
                                        imageViewControl.Content.Style["width"] = contentWidth.ToString() + "px";
                                        imageViewControl.Content.Style["height"] = contentHeight.ToString() + "px";
                                        imageViewControl.Image.Style["width"] = contentWidth.ToString() + "px";
                                        imageViewControl.Image.Style["height"] = contentHeight.ToString() + "px";
                                }
                                // Each corner is a square that is borderWidth pixels on each side.
                                // The other three corners below repeat the same four style
                                // settings.
                                imageViewControl.LeftTop.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.LeftTop.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.LeftTop.Style["position"] = "relative";
                                // The corner image is drawn once and not tiled, unlike the edge
                                // pieces, which repeat along their length.
                                imageViewControl.LeftTop.Style["background-repeat"] = "no-repeat";
                                // A null or empty LeftTopImage means the default image is used.
                                // The same rule applies to every frame piece below.
                                if (string.IsNullOrEmpty(imageViewControl.LeftTopImage))
                                {
                                        // The default is the embedded leftTop.gif, whose URL comes
                                        // from the control's GetWebResourceUrl and is made
                                        // client-relative before being wrapped in url(...).
                                        imageViewControl.LeftTop.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("leftTop.gif")) + ")";
                                }
                                else
                                {
                                        // A user-supplied image path is resolved against the
                                        // control, so an app-relative path becomes usable in the
                                        // rendered CSS.
                                        imageViewControl.LeftTop.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.LeftTopImage) + ")";
                                }
                                // The bottom-left corner is styled the same way as the top-left
                                // one, with leftBottom.gif as its default image.
                                imageViewControl.LeftBottom.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.LeftBottom.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.LeftBottom.Style["position"] = "relative";
                                imageViewControl.LeftBottom.Style["background-repeat"] = "no-repeat";
                                if (string.IsNullOrEmpty(imageViewControl.LeftBottomImage))
                                {
                                        imageViewControl.LeftBottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("leftBottom.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.LeftBottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.LeftBottomImage) + ")";
                                }
                                // The bottom-right corner uses the same square size, with
                                // rightBottom.gif as its default image.
                                imageViewControl.RightBottom.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.RightBottom.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.RightBottom.Style["position"] = "relative";
                                imageViewControl.RightBottom.Style["background-repeat"] = "no-repeat";
                                if (string.IsNullOrEmpty(imageViewControl.RightBottomImage))
                                {
                                        imageViewControl.RightBottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("rightBottom.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.RightBottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.RightBottomImage) + ")";
                                }
                                // The top-right corner uses the same square size, with
                                // rightTop.gif as its default image.
                                imageViewControl.RightTop.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.RightTop.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.RightTop.Style["position"] = "relative";
                                imageViewControl.RightTop.Style["background-repeat"] = "no-repeat";
                                if (string.IsNullOrEmpty(imageViewControl.RightTopImage))
                                {
                                        imageViewControl.RightTop.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("rightTop.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.RightTop.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.RightTopImage) + ")";
                                }
                                // The top edge spans the content width between the two corners and
                                // is one border thick, for example 180px by 10px.
                                imageViewControl.Top.Style["width"] = contentWidth.ToString() + "px";
                                imageViewControl.Top.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.Top.Style["position"] = "relative";
                                // The edge image is tiled horizontally so that it fills the full
                                // content width.
                                imageViewControl.Top.Style["background-repeat"] = "repeat-x";
                                if (string.IsNullOrEmpty(imageViewControl.TopImage))
                                {
                                        imageViewControl.Top.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("top.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.Top.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.TopImage) + ")";
                                }
                                // The bottom edge mirrors the top edge's size and its horizontal
                                // tiling.
                                imageViewControl.Bottom.Style["width"] = contentWidth.ToString() + "px";
                                imageViewControl.Bottom.Style["height"] = borderWidth.ToString() + "px";
                                imageViewControl.Bottom.Style["position"] = "relative";
                                imageViewControl.Bottom.Style["background-repeat"] = "repeat-x";
                                if (string.IsNullOrEmpty(imageViewControl.BottomImage))
                                {
                                        imageViewControl.Bottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("bottom.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.Bottom.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.BottomImage) + ")";
                                }
                                // The left edge is one border wide and spans the content height,
                                // for example 10px by 80px.
                                imageViewControl.Left.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.Left.Style["height"] = contentHeight.ToString() + "px";
                                imageViewControl.Left.Style["position"] = "relative";
                                // Vertical tiling fills the full content height with the edge
                                // image.
                                imageViewControl.Left.Style["background-repeat"] = "repeat-y";
                                if (string.IsNullOrEmpty(imageViewControl.LeftImage))
                                {
                                        imageViewControl.Left.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("left.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.Left.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.LeftImage) + ")";
                                }
                                // The right edge mirrors the left edge's size and its vertical
                                // tiling.
                                imageViewControl.Right.Style["width"] = borderWidth.ToString() + "px";
                                imageViewControl.Right.Style["height"] = contentHeight.ToString() + "px";
                                imageViewControl.Right.Style["position"] = "relative";
                                imageViewControl.Right.Style["background-repeat"] = "repeat-y";
                                if (string.IsNullOrEmpty(imageViewControl.RightImage))
                                {
                                        imageViewControl.Right.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.GetWebResourceUrl("right.gif")) + ")";
                                }
                                else
                                {
                                        imageViewControl.Right.Style["background-image"] = "url(" + imageViewControl.ResolveClientUrl(imageViewControl.RightImage) + ")";
                                }
                                // Every piece is now relatively positioned, so each top/left value
                                // below moves a piece away from where normal flow would place it.
                                // These offsets are therefore tied to the order and layout of the
                                // pieces in the rendered markup.
                                imageViewControl.Content.Style["position"] = "relative";
                                imageViewControl.LeftTop.Style["top"] = "0px";
                                imageViewControl.LeftTop.Style["left"] = "0px";
                                // The top edge is moved up one border thickness and right past the
                                // left corner. With border 10 this gives top -10px and left 10px.
                                imageViewControl.Top.Style["top"] = "-" + borderWidth.ToString() + "px";
                                imageViewControl.Top.Style["left"] = borderWidth.ToString() + "px";
                                // The top-right corner is moved up two border thicknesses and
                                // right past the corner and the content. With width 180 and border
                                // 10 this gives top -20px and left 190px.
                                imageViewControl.RightTop.Style["top"] = "-" + (borderWidth * 2).ToString() + "px";
                                imageViewControl.RightTop.Style["left"] = (contentWidth + borderWidth).ToString() + "px";
                                imageViewControl.Left.Style["top"] = "-" + (borderWidth * 2).ToString() + "px";
                                imageViewControl.Left.Style["left"] = "0px";
                                // The content is moved up by the full control height and right
                                // past the left edge. With the worked values this gives top -100px
                                // and left 10px.
                                imageViewControl.Content.Style["top"] = "-" + height.ToString() + "px";
                                imageViewControl.Content.Style["left"] = borderWidth.ToString() + "px";
                                // The right edge is moved up by twice the content height plus two
                                // borders. With height 80 and border 10 this gives top -180px, and
                                // left is width minus border, which is 190px.
                                imageViewControl.Right.Style["top"] = "-" + (contentHeight * 2 + borderWidth * 2).ToString() + "px";
                                imageViewControl.Right.Style["left"] = (width - borderWidth).ToString() + "px";
                                imageViewControl.LeftBottom.Style["top"] = "-" + (contentHeight * 2 + borderWidth * 2).ToString() + "px";
                                imageViewControl.LeftBottom.Style["left"] = "0px";
                                // The bottom edge uses twice the content height plus four borders,
                                // so with the worked values it gets top -200px and left 10px.
                                imageViewControl.Bottom.Style["top"] = "-" + (contentHeight * 2 + borderWidth * 4).ToString() + "px";
                                imageViewControl.Bottom.Style["left"] = borderWidth.ToString() + "px";
                                // The bottom-right corner uses twice the content height plus three
                                // borders, so with the worked values it gets top -190px and left
                                // 190px.
                                imageViewControl.RightBottom.Style["top"] = "-" + (contentHeight * 2 + borderWidth * 3).ToString() + "px";
                                imageViewControl.RightBottom.Style["left"] = (contentWidth + borderWidth).ToString() + "px";
                                // The image source is copied only when Src is non-empty, so an
                                // empty Src leaves whatever the Image child already holds.
                                if (!string.IsNullOrEmpty(imageViewControl.Src))
                                {
                                        imageViewControl.Image.Src = imageViewControl.Src;
                                }
                                // Create a StringWriter and an HtmlTextWriter to use to get 
                                // the HTML markup text of the control
                                StringWriter sw = new StringWriter();
                                // The writer wraps the StringWriter, so everything RenderControl
                                // writes ends up in sw and is returned as the design-time markup.
                                HtmlTextWriter myWriter = new HtmlTextWriter(sw);
                                // Have the control render itself
                                imageViewControl.RenderControl(myWriter);
                                // Get the rendered HTML markup text of the control
                                return sw.ToString();
                        }
                        catch (Exception ex)
                        {
                                // In case of an error (such as failing to instantiate the 
                                // WebControl), return the error message      
                                return CreateErrorDesignTimeHtml(ex.ToString());
                        }
                }
                /// <summary>
                /// Set the owner component.
                /// </summary>
                /// <param name="component">The component to associate with the designer.</param>
                public override void Initialize(IComponent component)
                {
                        // Always call the base class implementation
                        base.Initialize(component);
                        // Set the owner component       
                        imageViewControl = (ImageView)component;
                }
        }
}
