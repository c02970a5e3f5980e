/*
 * Renders an image inside a nine-piece decorative frame: an outer div holds four corner divs, four
 * edge divs and a content div that wraps an img. CreateChildControls builds the nine children in a
 * fixed stacking order. Render needs those children to exist: it sizes each one from Width, Height
 * and BorderImageWidth, then moves it up with relative offsets so all nine land on a 3x3 grid.
 * Each border piece shows its user-set image URL or, when that is empty, an embedded resource
 * located through GetWebResourceUrl. Every setting lives in ViewState, and each getter returns a
 * fixed default when its key is absent.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Web.UI;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Drawing;
using BrisaVik.SDK.Web.ComponentModel.Design;
using BrisaVik.SDK.Web.Controls.Properties;

namespace BrisaVik.SDK.Web.Controls
{
	/// <summary>
	/// Composite control whose child divs are placed by relative offsets computed from Width,
	/// Height and BorderImageWidth; the toolbox markup gives it a 120x80 size and a custom
	/// designer.
	/// </summary>
	[ToolboxData("<{0}:ImageView runat=server height=80px width=120px></{0}:ImageView>"),
	Designer(typeof(ImageViewDesigner)),
	ToolboxItemFilter("BrisaVik.SDK.Web.Controls", ToolboxItemFilterType.Custom),
	SRDescriptionAttribute("ImageView", typeof(Resources))]
	public class ImageView : CompositeControl,INamingContainer,IClientDataPreviewPrimary
    {
        //图片下方
        private HtmlGenericControl bottom;
        //图片左方
        private HtmlGenericControl left;
        //左下角
        private HtmlGenericControl leftBottom;
        //左上角
        private HtmlGenericControl leftTop;
        //图片右方
        private HtmlGenericControl right;
        //右下角
        private HtmlGenericControl rightBottom;
        //右上角
        private HtmlGenericControl rightTop;
        //图片上方
        private HtmlGenericControl top;
        //图片内容
        private HtmlGenericControl content;
        //图片
        private HtmlImage image;

        //是否为IE6浏览器
        private bool isIE6;
        /// <summary>
        /// Runs the size setters once, so a control declared without a width or height takes their
        /// defaults, 120x80, instead of an empty size.
        /// </summary>
        public ImageView()
        {
            // Markup attributes applied after construction go through the same setters, so a later
            // width such as 20px or 50% is also replaced by the default.
            this.Width = Unit.Empty;
            this.Height = Unit.Empty;
        }
        /// <summary>
        /// Gets the HTML tag to create the control
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            // TagKey and TagName both report div, so the outer element that wraps the nine
            // children is a div whichever member the base class uses to write the tag.
            get
            {
                //我们要生成div
                return HtmlTextWriterTag.Div;
            }
        }
        /// <summary>
        /// Gets HTML tag to create the control for non-downlevel browsers
        /// </summary>
        protected override string TagName
        {
            get
            {
                return "div";
            }
        }
        /// <summary>
        /// 宽
        /// </summary>
        [Bindable(true),
        Category("Layout"),
        Browsable(true)]
        public override Unit Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                //宽度要求大于30像素以上
                if (value.IsEmpty || (value.Type != UnitType.Pixel) || (value.Value < 30))
                {
                    // An empty value, a non-pixel value or anything under 30px falls back to
                    // 120px: for example 50% and 25px both become 120px, while 30px is kept.
                    // Render reads Width.Value as pixels, and this rule keeps that true.
                    value = Unit.Pixel(120);
                }
                base.Width = value;
            }
        }
        /// <summary>
        /// 高
        /// </summary>
        [Bindable(true),
        Category("Layout"),
        DefaultValue("10px"),
        Browsable(true)]
        public override Unit Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                //高度要求大于30像素以上
                if (value.IsEmpty || (value.Type != UnitType.Pixel) || (value.Value < 30))
                {
                    // Same rule as Width, with a fallback of 80px; Render relies on Height being
                    // in pixels when it computes the content height and the content div's upward
                    // shift.
                    value = Unit.Pixel(80);
                }
                base.Height = value;
            }
        }
        /// <summary>
        /// 图片链接
        /// </summary>
        [Bindable(true),
        SRDescriptionAttribute("ImageView_Src", typeof(Resources)),
        DefaultValue(""),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string Src
        {
            get
            {
                // An absent key reads as an empty string; other code only tests for emptiness, so
                // a null assignment and an empty string behave alike.
                if (ViewState["Src"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["Src"];
            }
            set
            {
                ViewState["Src"] = value;
            }
        }
        /// <summary>
        /// 图片边框宽度，可以设置图片四角边框的大小
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue("10px"),
        Browsable(true),
        SRDescriptionAttribute("ImageView_BorderImageWidth", typeof(Resources))]
        public Unit BorderImageWidth
        {
            get
            {
                // When unset, the frame is 10px thick. This single value is the side of each
                // corner square, the height of the top and bottom strips and the width of the left
                // and right strips; Render reads only its number and uses it as pixels.
                if (ViewState["BorderImageWidth"] == null)
                {
                    return Unit.Pixel(10);
                }
                return (Unit)ViewState["BorderImageWidth"];
            }
            set
            {
                ViewState["BorderImageWidth"] = value;
            }
        }
        /// <summary>
        /// 图片上边在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl Top
        {
            get
            {
                // Returns the child created by CreateChildControls. These accessors do not create
                // the children themselves, so they return null until that method has run. Top ends
                // at column BorderImageWidth, row 0, spanning the content width.
                return top;
            }
        }
        /// <summary>
        /// 图片右上角在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl RightTop
        {
            get
            {
                // Right-top corner; it ends at left Width minus BorderImageWidth and top 0, e.g.
                // (110, 0) for a 120x80 control with a 10px frame.
                return rightTop;
            }
        }
        /// <summary>
        /// 图片右下角在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl RightBottom
        {
            get
            {
                // Right-bottom corner; it ends at the same left as the right-top corner and at top
                // BorderImageWidth plus the content height, e.g. (110, 70).
                return rightBottom;
            }
        }
        /// <summary>
        /// 图片右边在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl Right
        {
            get
            {
                // Right edge strip; it ends at (Width minus BorderImageWidth, BorderImageWidth),
                // e.g. (110, 10), and is as tall as the content.
                return right;
            }
        }
        /// <summary>
        /// 图片左上角在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl LeftTop
        {
            get
            {
                // Left-top corner; it is the first child in flow and needs no upward shift, so it
                // stays at (0, 0).
                return leftTop;
            }
        }
        /// <summary>
        /// 图片左下角在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl LeftBottom
        {
            get
            {
                // Left-bottom corner; it ends at left 0 and top BorderImageWidth plus the content
                // height, e.g. (0, 70).
                return leftBottom;
            }
        }
        /// <summary>
        /// 图片左边在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl Left
        {
            get
            {
                // Left edge strip; it ends at (0, BorderImageWidth) and is as tall as the content.
                return left;
            }
        }
        /// <summary>
        /// 内容容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl Content
        {
            get
            {
                // Middle cell that holds the img; when an inner border is set, that border is
                // drawn on this div.
                return this.content;
            }
        }
        /// <summary>
        /// 图片下边在最外层的容器
        /// </summary>
        [Browsable(false)]
        public HtmlGenericControl Bottom
        {
            get
            {
                // Bottom edge strip; it ends at (BorderImageWidth, BorderImageWidth plus content
                // height), e.g. (10, 70).
                return this.bottom;
            }
        }
        /// <summary>
        /// 图像节点
        /// </summary>
        [Browsable(false)]
        public HtmlImage Image
        {
            get
            {
                // The img inside the content div; Render sizes it to the content cell and sets its
                // src, title and preview attribute.
                return image;
            }
        }
        /// <summary>
        /// 取WebResource的URL
        /// </summary>
        /// <param name="resourceUrl">资源URL</param>
        /// <returns>WEBRESOURCEURL</returns>
        public virtual string GetWebResourceUrl(string resourceUrl)
        {
            // Returns an empty string when the control has no Page or the page has no
            // ClientScript. Render still wraps whatever comes back in url(...) for the fallback
            // border images.
            if (this.Page == null)
            {
                return String.Empty;
            }
            if (this.Page.ClientScript == null)
            {
                return String.Empty;
            }
            // The resource name is the fixed prefix plus the given file name, so "top.gif" becomes
            // BrisaVik.SDK.Web.Controls.ImageView.Images.top.gif. The assembly that holds
            // ImageView must embed and expose the resource under exactly that name.
            return this.Page.ClientScript.GetWebResourceUrl(typeof(ImageView), "BrisaVik.SDK.Web.Controls.ImageView.Images." + resourceUrl);
        }
        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls that use composition-based
        ///     implementation to create any child controls they contain in preparation for posting back
        ///     or rendering.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Each call builds fresh children and reassigns the fields, so the public accessors
            // return whichever set was built most recently.
            leftTop = new HtmlGenericControl("div");
            top = new HtmlGenericControl("div");
            rightTop = new HtmlGenericControl("div");
            left = new HtmlGenericControl("div");
            content = new HtmlGenericControl("div");
            image = new HtmlImage();
            // Placing the img inside the content div lets that div's size and optional border
            // frame it.
            content.Controls.Add(image);
            right = new HtmlGenericControl("div");
            leftBottom = new HtmlGenericControl("div");
            rightBottom = new HtmlGenericControl("div");
            bottom = new HtmlGenericControl("div");
            // image.ID is null here, and null + "Image" gives "Image"; because this control is a
            // naming container, the img's client ID is then prefixed by this control's ID.
            image.ID = image.ID + "Image";
            // The add order leftTop, top, rightTop, left, content, right, leftBottom, rightBottom,
            // bottom is the normal-flow stacking that Render's negative top offsets are computed
            // from. Reordering these calls would misplace every piece.
            this.Controls.Add(leftTop);
            this.Controls.Add(top);
            this.Controls.Add(rightTop);
            this.Controls.Add(left);
            this.Controls.Add(content);
            this.Controls.Add(right);
            this.Controls.Add(leftBottom);
            this.Controls.Add(rightBottom);
            this.Controls.Add(bottom);
            base.CreateChildControls();
        }
        /// <summary>
        /// Sends server control content to a provided System.Web.UI.HtmlTextWriter, which
        ///     writes the content to be rendered on the client.
        /// </summary>
        /// <param name="writer">The System.Web.UI.HtmlTextWriter object that receives the server control content.</param>
        protected override void Render(HtmlTextWriter writer)
        {
            // In design mode none of the sizing, offsets or images below are applied, and the
            // children render with no computed styles.
            if (!this.DesignMode)
            {
                // Detection reads the current request's browser capabilities, so this path needs a
                // live Page; the result is recomputed on every render.
                isIE6 = (this.Page.Request.Browser.IsBrowser("IE") && (this.Page.Request.Browser.Version == "6.0"));
                if (isIE6)
                {
                    // Relative offsets move the children visually but keep their original space in
                    // flow, so the stacked children take far more height than Height; hidden
                    // overflow clips them to the box.
                    this.Style["overflow"] = "hidden";
                    // IE6 makes an empty div at least one text line tall, which would stretch the
                    // corner and strip divs past BorderImageWidth; a zero font size lets them keep
                    // their set heights.
                    leftTop.Style["font-size"] = "0px";
                    top.Style["font-size"] = "0px";
                    rightTop.Style["font-size"] = "0px";
                    left.Style["font-size"] = "0px";
                    content.Style["font-size"] = "0px";
                    right.Style["font-size"] = "0px";
                    leftBottom.Style["font-size"] = "0px";
                    bottom.Style["font-size"] = "0px";
                    rightBottom.Style["font-size"] = "0px";
                }
                int contentWidth, contentHeight, paddingBorderWidth;
                // Both are pixel values because the setters reject other units; the casts drop any
                // fraction.
                int width = (int)this.Width.Value;
                int height = (int)this.Height.Value;
                //图片四角边框的大小
                int imageBorderWidth = (int)this.BorderImageWidth.Value;
                //计算内容宽度
                contentWidth = (width - (imageBorderWidth * 2));
                //计算内容高度
                contentHeight = height - (imageBorderWidth * 2);
                // The inner border is drawn only when a style other than NotSet and a width are
                // both set. The content div and the img then shrink by twice that width, so the
                // bordered content div keeps its outer size. With 120x80, a 10px frame and a 2px
                // border, the content is 96x56 inside the border, 100x60 overall.
                if (this.PaddingBorderStyle != BorderStyle.NotSet && !this.PaddingBorderWidth.IsEmpty)
                {
                    paddingBorderWidth = (int)this.PaddingBorderWidth.Value;
                    content.Style["width"] = (contentWidth - (paddingBorderWidth * 2)).ToString() + "px";
                    content.Style["height"] = (contentHeight - (paddingBorderWidth * 2)).ToString() + "px";
                    image.Style["width"] = (contentWidth - (paddingBorderWidth * 2)).ToString() + "px";
                    image.Style["height"] = (contentHeight - (paddingBorderWidth * 2)).ToString() + "px";
                    // The border shorthand is the width, the lower-cased style name and a color,
                    // with an unset color written as #000000, e.g. "2px solid #000000".
                    content.Style["border"] = this.PaddingBorderWidth.ToString() + " " + (this.PaddingBorderStyle == BorderStyle.NotSet ? BorderStyle.None.ToString().ToLower() : this.PaddingBorderStyle.ToString().ToLower()) + " " + (this.PaddingBorderColor.IsEmpty ? "#000000" : ColorTranslator.ToHtml(this.PaddingBorderColor));
                }
                else
                {
                    // Without an inner border, the content div and the img both fill the whole
                    // content cell, e.g. 100x60 for the default size and frame.
                    content.Style["width"] = contentWidth.ToString() + "px";
                    content.Style["height"] = contentHeight.ToString() + "px";

                    image.Style["width"] = contentWidth.ToString() + "px";
                    image.Style["height"] = contentHeight.ToString() + "px";
                }
                // The img gets a title only when Name is non-empty.
                if (!string.IsNullOrEmpty(this.Name))
                    image.Attributes["title"] = this.Name;
                if (isIE6)//避免IE6 文字不能换行也会出现边框
                    image.Style["border-width"] = "0px";
                // Because the key name defaults to DataPreviewPrimaryKey, the attribute is written
                // as soon as a key value is set, e.g. DataPreviewPrimaryKey="42" on the img.
                if (this.DataPreviewPrimaryKeyValue != string.Empty && this.DataPreviewPrimaryKeyName != string.Empty)
                    this.image.Attributes.Add(this.DataPreviewPrimaryKeyName, this.DataPreviewPrimaryKeyValue);
                // Each corner is a square BorderImageWidth on a side that shows its image once
                // without tiling. A set LeftTopImage wins; otherwise the embedded leftTop.gif is
                // used.
                leftTop.Style["width"] = imageBorderWidth.ToString() + "px";
                leftTop.Style["height"] = imageBorderWidth.ToString() + "px";
                leftTop.Style["position"] = "relative";
                leftTop.Style["background-repeat"] = "no-repeat";
                if (string.IsNullOrEmpty(this.LeftTopImage))
                    leftTop.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("leftTop.gif")) + ")";
                else
                    leftTop.Style["background-image"] = "url(" + this.ResolveClientUrl(this.LeftTopImage) + ")";
                // Same square and fallback rule, using LeftBottomImage or the embedded
                // leftBottom.gif.
                leftBottom.Style["width"] = imageBorderWidth.ToString() + "px";
                leftBottom.Style["height"] = imageBorderWidth.ToString() + "px";
                leftBottom.Style["position"] = "relative";
                leftBottom.Style["background-repeat"] = "no-repeat";
                if (string.IsNullOrEmpty(this.LeftBottomImage))
                    leftBottom.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("leftBottom.gif")) + ")";
                else
                    leftBottom.Style["background-image"] = "url(" + this.ResolveClientUrl(this.LeftBottomImage) + ")";
                // Same square and fallback rule, using RightBottomImage or the embedded
                // rightBottom.gif.
                rightBottom.Style["width"] = imageBorderWidth.ToString() + "px";
                rightBottom.Style["height"] = imageBorderWidth.ToString() + "px";
                rightBottom.Style["position"] = "relative";
                rightBottom.Style["background-repeat"] = "no-repeat";
                if (string.IsNullOrEmpty(this.RightBottomImage))
                    rightBottom.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("rightBottom.gif")) + ")";
                else
                    rightBottom.Style["background-image"] = "url(" + this.ResolveClientUrl(this.RightBottomImage) + ")";
                // Same square and fallback rule, using RightTopImage or the embedded rightTop.gif.
                rightTop.Style["width"] = imageBorderWidth.ToString() + "px";
                rightTop.Style["height"] = imageBorderWidth.ToString() + "px";
                rightTop.Style["position"] = "relative";
                rightTop.Style["background-repeat"] = "no-repeat";
                if (string.IsNullOrEmpty(this.RightTopImage))
                    rightTop.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("rightTop.gif")) + ")";
                else
                    rightTop.Style["background-image"] = "url(" + this.ResolveClientUrl(this.RightTopImage) + ")";
                // The top and bottom strips are as wide as the content and tile their image
                // horizontally, so an edge image of any width fills any Width.
                top.Style["width"] = contentWidth.ToString() + "px";
                top.Style["height"] = imageBorderWidth.ToString() + "px";
                top.Style["position"] = "relative";
                top.Style["background-repeat"] = "repeat-x";
                if (string.IsNullOrEmpty(this.TopImage))
                    top.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("top.gif")) + ")";
                else
                    top.Style["background-image"] = "url(" + this.ResolveClientUrl(this.TopImage) + ")";
                bottom.Style["width"] = contentWidth.ToString() + "px";
                bottom.Style["height"] = imageBorderWidth.ToString() + "px";
                bottom.Style["position"] = "relative";
                bottom.Style["background-repeat"] = "repeat-x";
                if (string.IsNullOrEmpty(this.BottomImage))
                    bottom.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("bottom.gif")) + ")";
                else
                    bottom.Style["background-image"] = "url(" + this.ResolveClientUrl(this.BottomImage) + ")";
                // The left and right strips are as tall as the content and tile their image
                // vertically.
                left.Style["width"] = imageBorderWidth.ToString() + "px";
                left.Style["height"] = contentHeight.ToString() + "px";
                left.Style["position"] = "relative";
                left.Style["background-repeat"] = "repeat-y";
                if (string.IsNullOrEmpty(this.LeftImage))
                    left.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("left.gif")) + ")";
                else
                    left.Style["background-image"] = "url(" + this.ResolveClientUrl(this.LeftImage) + ")";
                right.Style["width"] = imageBorderWidth.ToString() + "px";
                right.Style["height"] = contentHeight.ToString() + "px";
                right.Style["position"] = "relative";
                right.Style["background-repeat"] = "repeat-y";
                if (string.IsNullOrEmpty(this.RightImage))
                    right.Style["background-image"] = "url(" + this.ResolveClientUrl(GetWebResourceUrl("right.gif")) + ")";
                else
                    right.Style["background-image"] = "url(" + this.ResolveClientUrl(this.RightImage) + ")";
                // In normal flow the nine divs stack one under another, so each top offset cancels
                // the height of the pieces above it, leaving the piece at its grid row. Rows end
                // at 0, b and b plus content height, where b is BorderImageWidth; columns end at
                // 0, b and b plus content width.
                content.Style["position"] = "relative";
                leftTop.Style["top"] = "0px";
                leftTop.Style["left"] = "0px";
                // top sits at y=b in flow under leftTop, so lifting it by b brings it to row 0.
                top.Style["top"] = "-" + imageBorderWidth.ToString() + "px";
                top.Style["left"] = imageBorderWidth.ToString() + "px";
                // rightTop starts at y=2b, so lifting it by 2b brings it to row 0.
                rightTop.Style["top"] = "-" + (imageBorderWidth * 2).ToString() + "px";
                // contentWidth plus the border width equals Width minus the border width, the same
                // left edge the right column uses.
                rightTop.Style["left"] = (contentWidth + imageBorderWidth).ToString() + "px";
                // left starts at 3b and, lifted by 2b, lands at row b.
                left.Style["top"] = "-" + (imageBorderWidth * 2).ToString() + "px";
                left.Style["left"] = "0px";
                // content starts at 3b plus content height; lifting it by Height, which is content
                // height plus 2b, lands it at b. For 120x80 with a 10px frame it starts at 90, is
                // lifted 80 and ends at 10.
                content.Style["top"] = "-" + height.ToString() + "px";
                content.Style["left"] = imageBorderWidth.ToString() + "px";
                // right starts at 3b plus twice the content height; with the example numbers 150
                // minus 140 leaves it at 10. Its left, Width minus b, equals the right-top
                // corner's left.
                right.Style["top"] = "-" + (contentHeight * 2 + imageBorderWidth * 2).ToString() + "px";
                right.Style["left"] = (width - imageBorderWidth).ToString() + "px";
                // leftBottom starts at 3b plus three content heights, 210 in the example; lifted
                // 140, it ends at 70, which is b plus content height.
                leftBottom.Style["top"] = "-" + (contentHeight * 2 + imageBorderWidth * 2).ToString() + "px";
                leftBottom.Style["left"] = "0px";
                // bottom is last in flow, at 5b plus three content heights; in the example 230
                // minus 160 gives 70.
                bottom.Style["top"] = "-" + (contentHeight * 2 + imageBorderWidth * 4).ToString() + "px";
                bottom.Style["left"] = imageBorderWidth.ToString() + "px";
                // rightBottom starts at 4b plus three content heights; 220 minus 150 gives 70, the
                // same row as the other bottom pieces.
                rightBottom.Style["top"] = "-" + (contentHeight * 2 + imageBorderWidth * 3).ToString() + "px";
                rightBottom.Style["left"] = (contentWidth + imageBorderWidth).ToString() + "px";
                // The src is assigned only when Src is non-empty, so with no Src the img renders
                // without one.
                if (!string.IsNullOrEmpty(this.Src))
                    image.Src = Src;
            }
            // Both branches end here, writing the outer div and all children with whatever styles
            // were set above.
            base.Render(writer);
        }

        /// <summary>
        /// 右上角图片
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        SRDescriptionAttribute("ImageView_RightTopImage", typeof(Resources)),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string RightTopImage
        {
            get
            {
                // An empty value, the default, makes Render fall back to the embedded
                // rightTop.gif. Any set value goes through ResolveClientUrl, so an app-relative
                // path such as ~/img/corner.gif resolves for the client.
                if (ViewState["RightTopImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["RightTopImage"];
            }
            set
            {
                ViewState["RightTopImage"] = value;
            }
        }
        /// <summary>
        /// 右下角图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_RightBottomImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""), 
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
       Browsable(true)]
        public string RightBottomImage
        {
            get
            {
                // Empty selects the embedded rightBottom.gif; a set value is resolved with
                // ResolveClientUrl.
                if (ViewState["RightBottomImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["RightBottomImage"];
            }
            set
            {
                ViewState["RightBottomImage"] = value;
            }
        }
        /// <summary>
        /// 右边图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_RightImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string RightImage
        {
            get
            {
                // Empty selects the embedded right.gif, which Render tiles vertically down the
                // right strip.
                if (ViewState["RightImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["RightImage"];
            }
            set
            {
                ViewState["RightImage"] = value;
            }
        }
        /// <summary>
        /// 左上角图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_LeftTopImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string LeftTopImage
        {
            get
            {
                // Empty selects the embedded leftTop.gif; a set value is resolved with
                // ResolveClientUrl.
                if (ViewState["LeftTopImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["LeftTopImage"];
            }
            set
            {
                ViewState["LeftTopImage"] = value;
            }
        }
        /// <summary>
        /// 左下角图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_LeftBottomImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string LeftBottomImage
        {
            get
            {
                // Empty selects the embedded leftBottom.gif; a set value is resolved with
                // ResolveClientUrl.
                if (ViewState["LeftBottomImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["LeftBottomImage"];
            }
            set
            {
                ViewState["LeftBottomImage"] = value;
            }
        }
        /// <summary>
        /// 左边图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_LeftImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string LeftImage
        {
            get
            {
                // Empty selects the embedded left.gif, which Render tiles vertically down the left
                // strip.
                if (ViewState["LeftImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["LeftImage"];
            }
            set
            {
                ViewState["LeftImage"] = value;
            }
        }
        /// <summary>
        /// 下边图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_BottomImage", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
       Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
      Browsable(true)]
        public string BottomImage
        {
            get
            {
                // Empty selects the embedded bottom.gif, which Render tiles horizontally along the
                // bottom strip.
                if (ViewState["BottomImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["BottomImage"];
            }
            set
            {
                ViewState["BottomImage"] = value;
            }
        }
        /// <summary>
        /// 上边图片
        /// </summary>
        [SRDescriptionAttribute("ImageView_TopImage", typeof(Resources)),
       Bindable(true),
       Category("Appearance"),
       DefaultValue(""),
       Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
       Browsable(true)]
        public string TopImage
        {
            get
            {
                // Empty selects the embedded top.gif, which Render tiles horizontally along the
                // top strip.
                if (ViewState["TopImage"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["TopImage"];
            }
            set
            {
                ViewState["TopImage"] = value;
            }
        }
        /// <summary>
        /// 边框样式
        /// </summary>
        [SRDescriptionAttribute("ImageView_PaddingBorderStyle", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(BorderStyle.NotSet),
        Browsable(true)]
        public BorderStyle PaddingBorderStyle
        {
            get
            {
                // NotSet, the default, turns off the inner border in Render whatever the width and
                // color are.
                if (ViewState["PaddingBorderStyle"] == null)
                {
                    return BorderStyle.NotSet;
                }
                return (BorderStyle)ViewState["PaddingBorderStyle"];
            }
            set
            {
                ViewState["PaddingBorderStyle"] = value;
            }
        }
        /// <summary>
        /// 显示边框的宽度
        /// </summary>
        [SRDescriptionAttribute("ImageView_PaddingBorderWidth", typeof(Resources)),
        Bindable(true),
        Category("Layout"),
        DefaultValue(typeof(Unit), ""),
        Browsable(true)]
        public Unit PaddingBorderWidth
        {
            get
            {
                // Empty by default; Render also needs a non-empty width to draw the inner border,
                // and uses its number as pixels when shrinking the content.
                if (ViewState["PaddingBorderWidth"] == null)
                {
                    return Unit.Empty;
                }
                return (Unit)ViewState["PaddingBorderWidth"];
            }
            set
            {
                ViewState["PaddingBorderWidth"] = value;
            }
        }
        /// <summary>
        /// 显示边框的颜色
        /// </summary>
        [SRDescriptionAttribute("ImageView_PaddingBorderColor", typeof(Resources)),
        Bindable(true),
        Category("Appearance"),
        DefaultValue(typeof(Color), ""),
        Browsable(true)]
        public Color PaddingBorderColor
        {
            get
            {
                // Color.Empty is written as #000000 when the inner border is drawn; otherwise
                // ColorTranslator gives its HTML form, a color name or #rrggbb.
                if (ViewState["PaddingBorderColor"] == null)
                {
                    return Color.Empty;
                }
                return (Color)ViewState["PaddingBorderColor"];
            }
            set
            {
                ViewState["PaddingBorderColor"] = value;
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        [SRDescriptionAttribute("ImageView_Name",typeof(Resources)), 
        Bindable(true), 
        Category("Behavior"),
        DefaultValue(""),
        Editor("System.ComponentModel.Design.MultilineStringEditor,System.Design", typeof(System.Drawing.Design.UITypeEditor)),
        Browsable(true)]  
        public string Name
        {
            get
            {
                // Used only as the img title, and written only when non-empty.
                if (ViewState["Name"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["Name"];
            }
            set
            {
                ViewState["Name"] = value;
            }
        }
        /// <summary>
        /// 显示的主键值
        /// </summary>
        [SRDescriptionAttribute("ImageView_DataPreviewPrimaryKeyValue", typeof(Resources)),
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Browsable(true),
        Editor("System.ComponentModel.Design.MultilineStringEditor,System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataPreviewPrimaryKeyValue
        {
            get
            {
                // Empty by default, which keeps Render from writing the preview attribute on the
                // img.
                if (ViewState["DataPreviewPrimaryKeyValue"] == null)
                {
                    return String.Empty;
                }
                return (string)ViewState["DataPreviewPrimaryKeyValue"];
            }
            set
            {
                ViewState["DataPreviewPrimaryKeyValue"] = value;
            }
        }
        /// <summary>
        /// 显示的主键名称
        /// </summary>
        [SRDescriptionAttribute("ImageView_DataPreviewPrimaryKeyName", typeof(Resources)),
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Browsable(true),
        Editor("System.ComponentModel.Design.MultilineStringEditor,System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataPreviewPrimaryKeyName
        {
            get
            {
                if (ViewState["DataPreviewPrimaryKeyName"] == null)
                {
                    // Unlike the other string settings, a missing key reads as
                    // DataPreviewPrimaryKey rather than empty; setting an empty string stops the
                    // preview attribute from being written.
                    return "DataPreviewPrimaryKey";
                }
                return (string)ViewState["DataPreviewPrimaryKeyName"];
            }
            set
            {
                ViewState["DataPreviewPrimaryKeyName"] = value;
            }
        }
    }
}
