/*
 * Renders a data-bound Flash image slideshow inside a div. Binding collects image paths, caption
 * texts and link URLs from the data rows into three pipe-separated strings kept in view state, and
 * rendering passes them to a Flash movie through FlashVars. CreateChildControls builds one inner
 * Panel that holds the movie, and the Padding* properties style that panel directly. Render first
 * ensures child controls and data binding. It then sizes the panel from the outer size minus any
 * panel border, sets the background image and adds the object markup to the panel. Width, Height
 * and TextHeight fall back to fixed pixel sizes when empty or too small.
 */
namespace BrisaVik.SDK.Web.Controls
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using System.Web;
    using System.Web.UI.Design;
    using Properties;

    /// <summary>
    /// FlashImageView
    /// </summary>
    [SupportsEventValidation]
    [DefaultProperty("DataSource")]
    [Designer(typeof(FlashImageViewDesigner))]
    [ToolboxData("<{0}:FlashImageView runat=server height=260px width=320px></{0}:FlashImageView>")]
    [SupportsPreviewControl(true)]
    [DataBindingHandler("System.Web.UI.Design.WebControls.ListControlDataBindingHandler")]
    [SRDescription("FlashImageView", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
    [ToolboxItemFilter("BrisaVik.SDK.Web.Controls", ToolboxItemFilterType.Custom)]
    public class FlashImageView : DataBoundControl, ICompositeControlDesignerAccessor
    {
        #region -- 声明变量 --

        /// <summary>
        /// The three field names are held in plain fields, not in view state, so a value set in
        /// code does not survive a postback by itself; they matter only when a binding runs.
        /// </summary>
        private string _dataImageField;     //数据库图片字段
        private string _dataTextField;      //数据库文字字段
        private string _dataUrlField;       //数据库链接字段

        /// <summary>
        /// Created by CreateChildControls and null until then; ContentContainer returns it without
        /// creating it.
        /// </summary>
        private Panel _contentContainer = null;

        /// <summary>
        /// Each list holds one entry per bound row, in row order. Two rows with images "a.jpg" and
        /// "b.jpg" give "/a.jpg|/b.jpg". A null value adds an empty entry, so positions stay
        /// aligned across the three lists. They are kept in view state, so a postback that does
        /// not bind again still shows the rows.
        /// </summary>
        private string dataImages   //绑定中的图片集合
        {
            get { return ViewState["DataImages"] == null ? string.Empty : (string)ViewState["DataImages"]; }
            set { ViewState["DataImages"] = value; }
        }
        private string dataTexts    //绑定中的文字集合
        {
            get { return ViewState["DataTexts"] == null ? string.Empty : (string)ViewState["DataTexts"]; }
            set { ViewState["DataTexts"] = value; }
        }
        private string dataUrls     //绑定中的链接集合
        {
            get { return ViewState["DataUrls"] == null ? string.Empty : (string)ViewState["DataUrls"]; }
            set { ViewState["DataUrls"] = value; }
        }

        #endregion

        /// <summary>
        /// EnsureChildControls does nothing once ChildControlsCreated is true, so a designer
        /// request builds the children only when they have not been built yet.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls()
        {
            EnsureChildControls();
        }

        #region -- 常用属性 --

        /// <summary>
        /// 数据绑定成员
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(DataMemberConverter))]
        [DefaultValue("")]
        [Bindable(false)]
        public override string DataMember
        {
            get
            {
                return base.DataMember;
            }
            set
            {
                // Only a real change counts, and it marks the control for rebinding only after
                // initialization. Assigning the same value, or setting it during initialization,
                // requests no extra binding.
                if (base.DataMember != value)
                {
                    base.DataMember = value;
                    if (Initialized)
                    {
                        OnDataPropertyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// DataSource数据IDs
        /// </summary>
        [TypeConverter(typeof(System.Web.UI.Design.WebControls.DataSourceIDConverter))]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [IDReferenceProperty(typeof(DataSourceControl))]
        public override string DataSourceID
        {
            get
            {
                return base.DataSourceID;
            }
            set
            {
                // Same rule as DataMember: a changed ID after initialization marks the data for
                // rebinding.
                if (base.DataSourceID != value)
                {
                    base.DataSourceID = value;
                    if (Initialized)
                    {
                        OnDataPropertyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// DataSource数据源
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // Compared by reference, so assigning the same object again does not request a
                // rebinding.
                if (base.DataSource != value)
                {
                    base.DataSource = value;
                    if (Initialized)
                    {
                        OnDataPropertyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 数据绑定的显示文字
        /// </summary>
        [DefaultValue("")]
        [Themeable(false)]
        [Category("Data")]
        [TypeConverter(typeof(DataFieldConverter))]
        [Bindable(false)]
        [Editor("System.Web.UI.Design.WebControls.DataFieldEditor", typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public string DataTextField
        {
            // Each row's value is joined with '|' into the caption list; an empty name leaves the
            // caption list empty.
            get 
            {
                return _dataTextField;
            }
            set
            {
                _dataTextField = value;
            }
        }

        /// <summary>
        /// 数据绑定的图片
        /// </summary>
        [Themeable(false)]
        [DefaultValue("")]
        [Bindable(false)]
        [Browsable(true)]
        [Category("Data")]
        [TypeConverter(typeof(DataFieldConverter))]
        public string DataImageField
        {
            // Each row's value gets a leading '/' in the image list.
            get
            {
                return _dataImageField;
            }
            set
            {
                _dataImageField = value;
            }
        }

        /// <summary>
        /// 数据绑定的链接
        /// 请务必保证与UrlPrefix结合访问可以访问正确的链接
        /// </summary>
        [Bindable(false)]
        [DefaultValue("")]
        [Category("Data")]
        [TypeConverter(typeof(DataFieldConverter))]
        [Themeable(false)]
        [Browsable(true)]
        public string DataUrlField
        { 
            // Each row's value is prefixed with UrlPrefix at binding time.
            get
            {
                return _dataUrlField;
            }
            set
            {
                _dataUrlField = value;
            }
        }

        /// <summary>
        /// 背景图片(需要可以支持颜色类型的GIF图片)
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BackImage
        {
            // Empty means Render uses the embedded BackImage.png resource as the background.
            get
            {
                object val = ViewState["BackImage"];
                if (val == null)
                    return string.Empty;
                else
                    return (string)val;
            }
            set
            {
                ViewState["BackImage"] = value;
            }
        }

        /// <summary>
        /// 内容补丁(图片边距)
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        public Unit Padding
        {
            // Written as the CSS padding of the outer div at render time.
            get
            {
                object val = ViewState["Padding"];
                if (val == null)
                    return Unit.Empty;
                else
                    return (Unit)val;
            }
            set
            {
                ViewState["Padding"] = value;
            }
        }

        #endregion

        #region -- 扩展属性 --

        /// <summary>
        /// 控件渲染类型
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// 控件渲染Tag
        /// </summary>
        protected override string TagName
        {
            get { return "div"; }
        }

        /// <summary>
        /// Returns null before child controls exist; Render calls EnsureChildControls before it
        /// touches the panel.
        /// </summary>
        [Browsable(false)]
        public Panel ContentContainer
        {
            get { return _contentContainer; }
        }

        //*****************************重写了 Width Height*****************************

        /// <summary>
        /// 高度
        /// </summary>
        [DefaultValue(typeof(Unit), "240px")]
        public override Unit Height
        {
            // An empty base height reads as 240px.
            get
            {
                if (!base.Height.IsEmpty)
                    return base.Height;
                else
                    return Unit.Pixel(240);
            }
            // Any value below 80 is replaced by 240px, not by 80, whatever its unit. Setting 50px
            // gives 240px, and so does 50%, since only Value is compared.
            set
            {
                //如果为空则返回最小值
                if (value.IsEmpty || value.Value < 80)
                    base.Height = Unit.Pixel(240);
                else
                    base.Height = value;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        [DefaultValue(typeof(Unit), "320px")]
        public override Unit Width
        {
            get
            {
                if (!base.Width.IsEmpty)
                    return base.Width;
                else
                    return Unit.Pixel(320);
            }
            // Same rule as Height, with limit 120 and fallback 320px: 100px gives 320px, while
            // 120px is kept.
            set
            {
                //如果为空则返回最小值
                if (value.IsEmpty || value.Value < 120)
                    base.Width = Unit.Pixel(320);
                else
                    base.Width = value;
            }
        }

       

        #endregion

        #region -- 重写方法 --

        /// <summary>
        /// Clearing first makes the new panel the first and only child added here before the base
        /// implementation runs; the flag then marks the children as built.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            _contentContainer = new Panel();

            Controls.Add(_contentContainer);

            base.CreateChildControls();
           
            ChildControlsCreated = true;
        }


        /// <summary>
        /// Each binding replaces the lists. Each list is collected only when its field name is set;
        /// an unset field leaves that list empty.
        /// </summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            // Clearing first means entries never pile up across bindings; with null data all three
            // lists end empty.
            dataImages = dataTexts = dataUrls = string.Empty;
            if (data != null)
            {
                string imageField = DataImageField;
                string textField = DataTextField;
                string urlField = DataUrlField;
                // firstRow decides whether texts and URLs need a separator. The image list checks
                // its own emptiness instead, which gives the same result because every image entry
                // starts with '/'.
                bool firstRow = true;

                foreach (object row in data)
                {
                    if (!string.IsNullOrEmpty(imageField))
                    {
                        if (dataImages == string.Empty)
                        {
                            // A first image 'a.jpg' gives '/a.jpg'; a null value still adds '/'.
                            dataImages += @"/" + DataBinder.GetPropertyValue(row, imageField, null);
                        }
                        else
                        {
                            dataImages += @"|/" + DataBinder.GetPropertyValue(row, imageField, null);
                        }
                    }
                    if (!string.IsNullOrEmpty(textField))
                    {
                        if (firstRow)
                        {
                            // A null value adds nothing, but the next '|' still marks its slot:
                            // texts 'A', null, 'C' give 'A||C'.
                            dataTexts += DataBinder.GetPropertyValue(row, textField, null);
                        }
                        else
                        {
                            dataTexts += @"|" + DataBinder.GetPropertyValue(row, textField, null);
                        }
                    }
                    if (!string.IsNullOrEmpty(urlField))
                    {
                        if (firstRow)
                        {
                            // UrlPrefix is read per row at binding time, so changing it later has
                            // no effect until the next binding. Prefix 'p/' with values '1' and
                            // '2' gives 'p/1|p/2'.
                            dataUrls += UrlPrefix + DataBinder.GetPropertyValue(row, urlField, null);
                        }
                        else
                        {
                            dataUrls += @"|" + UrlPrefix + DataBinder.GetPropertyValue(row, urlField, null);
                        }
                    }
                    // Cleared only after all three fields, so texts and URLs of the same row make
                    // the same separator choice.
                    firstRow = false;
                }

                // Backslashes become forward slashes: 'img\a.jpg' ends as '/img/a.jpg'.
                dataImages = dataImages.Replace("\\", @"/");
            }
        }

        /// <summary>
        /// EnsureDataBound runs a pending binding here, so the lists are filled before FlashVars
        /// are built. In design mode only the base div is rendered, with no sizing, background or
        /// movie.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            //保证子控件已经被创建
            EnsureChildControls();

            //确保所有数据已被绑定
            EnsureDataBound();

            if (!DesignMode)
            {
                // The outer div gets the padding and hides overflow; the inner panel carries the
                // movie.
                Style["padding"] = Padding.ToString();
                Style["overflow"] = "hidden";

                // NotSet and None both count as no border, so the panel takes the full control
                // size.
                if (PaddingBorderStyle == BorderStyle.NotSet ||
                    PaddingBorderStyle == BorderStyle.None)
                {
                    ContentContainer.Height = this.Height;
                    ContentContainer.Width = this.Width;
                }
                else
                {
                    // A styled border with no width is treated as 8px in total: a height of 240
                    // gives a panel height of 232.
                    if (PaddingBorderWidth.IsEmpty)     //如果边框宽度为空，则设置默认宽度
                    {
                        ContentContainer.Height = Unit.Pixel((int)(Height.Value - 8));
                        ContentContainer.Width = Unit.Pixel((int)(Width.Value - 8));
                    }
                    else
                    {
                        // The border width counts twice, once per side: a width of 320 with a 3px
                        // border gives 314.
                        ContentContainer.Height = Unit.Pixel((int)(Height.Value - PaddingBorderWidth.Value * 2));
                        ContentContainer.Width = Unit.Pixel((int)(Width.Value - PaddingBorderWidth.Value * 2));
                    }
                }

                ContentContainer.Style["overflow"] = "hidden";
                ContentContainer.Style["text-align"] = "center";
                ContentContainer.Style[HtmlTextWriterStyle.BackgroundColor] = "#ffffff";


                //目前仅有IE6需要此Filter
                if (Page.Request.Browser.IsBrowser("IE") && Page.Request.Browser.Version.Equals("6.0"))
                {
                    // Only IE 6.0 reaches here; it gets the background through a scaled
                    // AlphaImageLoader filter, while other browsers get a plain background-image.
                    if (BackImage.Equals(string.Empty))
                    {
                        Style["filter"] = "progid:DXImageTransform.Microsoft.AlphaImageLoader(enabled=true, sizingMethod=scale, src='" +
                            ResolveClientUrl(Page.ClientScript.GetWebResourceUrl(
                            this.GetType(), "BrisaVik.SDK.Web.Controls.FlashImageView.BackImage.png")) + "')";
                    }
                    else
                    {
                        Style["filter"] = "progid:DXImageTransform.Microsoft.AlphaImageLoader(enabled=true, sizingMethod=scale, src='" +
                            ResolveClientUrl(BackImage) + "')";
                    }
                }
                else
                {
                    // An empty BackImage falls back to the embedded BackImage.png resource, as in
                    // the filter branch.
                    Style["background-image"] = "url(" +
                        (BackImage.Equals(string.Empty) ? ResolveClientUrl(Page.ClientScript.GetWebResourceUrl(this.GetType(), "BrisaVik.SDK.Web.Controls.FlashImageView.BackImage.png")) : ResolveClientUrl(BackImage)) + ")";
                }

                string strFlashHtml = string.Empty;

                // The object is sized to the panel, not to the outer control, so any border
                // reduction above also shrinks the movie.
                strFlashHtml += @"<object classid='clsid:d27cdb6e-ae6d-11cf-96b8-444553540000' codebase='http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0' width='" + ContentContainer.Width.Value + "' height='" + ContentContainer.Height.Value + "'>";
                strFlashHtml += "<param name='allowScriptAccess' value='sameDomain'>";

                // An empty ViewFlash uses the embedded flash0.swf; a given path is resolved
                // against the control and attribute-encoded.
                if (ViewFlash.Equals(string.Empty))
                {
                    strFlashHtml += @"<param name='movie' value='" + ResolveClientUrl(Page.ClientScript.GetWebResourceUrl(this.GetType(), "BrisaVik.SDK.Web.Controls.FlashImageView.flash0.swf")) + @"'>";
                }
                else
                {
                    strFlashHtml += @"<param name='movie' value='" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(ViewFlash)) + @"'>";
                }

                strFlashHtml += @"<param name='quality' value='high'>";
                strFlashHtml += @"<param name='bgcolor' value='#ffffff'>";
                strFlashHtml += @"<param name='menu' value='false'>";
                strFlashHtml += @"<param name=wmode value='opaque'>";
                // The player area excludes the caption strip. A 232px-high container with
                // TextHeight 20 gives borderheight=212 and textheight=20. The lists are URL-encoded,
                // so an ampersand or equals sign in a value stays inside that value.
                string flashVars = "pics=" + Uri.EscapeDataString(dataImages)
                    + "&links=" + Uri.EscapeDataString(dataUrls)
                    + "&texts=" + Uri.EscapeDataString(dataTexts)
                    + "&borderwidth=" + ContentContainer.Width.Value
                    + "&borderheight=" + (ContentContainer.Height.Value - TextHeight.Value)
                    + "&textheight=" + TextHeight.Value;
                // The URL-encoded query string is also HTML-attribute-encoded, since it sits
                // inside a single-quoted attribute.
                strFlashHtml += @"<param name='FlashVars' value='" + HttpUtility.HtmlAttributeEncode(flashVars) + "'>";
                strFlashHtml += "</object>";

                // Added under the panel, so base.Render writes the object inside the panel's div.
                ContentContainer.Controls.Add(new LiteralControl(strFlashHtml));
            }

            base.Render(writer);
        }

        #endregion

        #region -- 特性属性 --

        /// <summary>
        /// The four Padding* properties live on the inner panel, not in this control's view state.
        /// Each accessor calls EnsureChildControls first, so the panel exists before it is read or
        /// written.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [Browsable(true)]
        public virtual System.Drawing.Color PaddingBackColor
        {
            get
            {
                EnsureChildControls();
                return _contentContainer.BackColor;
            }
            set
            {
                EnsureChildControls();
                _contentContainer.BackColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public virtual System.Drawing.Color PaddingBorderColor
        {
            get
            {
                EnsureChildControls();
                return _contentContainer.BorderColor;
            }
            set
            {
                EnsureChildControls();
                _contentContainer.BorderColor = value;
            }
        }

        /// <summary>
        /// Read by Render to shrink the panel; an empty width with a set border style means 8px in
        /// total.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Unit), "")]
        public virtual Unit PaddingBorderWidth
        {
            get
            {
                EnsureChildControls();
                return _contentContainer.BorderWidth;
            }
            set
            {
                EnsureChildControls();
                _contentContainer.BorderWidth = value;
            }
        }
        /// <summary>
        /// Render gives the panel the full control size when this is NotSet or None.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(BorderStyle), "NotSet")]
        public virtual BorderStyle PaddingBorderStyle
        {
            get
            {
                EnsureChildControls();
                return _contentContainer.BorderStyle;
            }
            set
            {
                EnsureChildControls();
                _contentContainer.BorderStyle = value;
            }
        }

        /// <summary>
        /// 文字高度
        /// </summary>
        [DefaultValue(typeof(Unit), "20px")]
        [Browsable(true)]
        public Unit TextHeight
        {
            // Defaults to 20px and is subtracted from the panel height to get the movie's picture
            // area.
            get
            {
                object val = ViewState["TextHeight"];
                if (val == null)
                    return Unit.Pixel(20);
                else
                    return (Unit)val;
            }
            set
            {
                // An empty value or one below 12 becomes 20px: 10px gives 20px, while 12px is
                // kept.
                if (value.IsEmpty || value.Value < 12)
                {
                    value = Unit.Pixel(20);
                }
                ViewState["TextHeight"] = value;
            }
        }

        /// <summary>
        /// Flash播放文件
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ViewFlash
        {
            get
            {
                object val = ViewState["ViewFlash"];
                if (val == null)
                    return string.Empty;
                else
                    return (string)val;
            }
            set
            {
                ViewState["ViewFlash"] = value;
            }
        }

        /// <summary>
        /// 查看时使用的路径前缀(使用前缀后，以上相关属性的路径请填写为相对路径),例如:http://www.baidu.com/
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string UrlPrefix
        {
            // Joined directly to each bound URL with no separator added: prefix 'site' with value
            // 'x' gives 'sitex'.
            get
            {
                object val = ViewState["UrlPrefix"];
                if (val == null)
                    return string.Empty;
                else
                    return (string)val;
            }
            set
            {
                ViewState["UrlPrefix"] = value;
            }
        }
        #endregion
    }
}
