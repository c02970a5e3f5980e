/*
 * Hosts one user control (.ascx) inside a styled div and remembers which one was shown. The
 * remembered path is stored under CacheName in the application, the cache, a cookie or the
 * session, as CacheMode selects. Outside design mode, OnInit calls UpdateAscx(), which loads the
 * remembered path or DefaultAscx into LoadContainer. CreateControlHierarchy then reuses that same
 * PlaceHolder, wrapped in a conditional UpdatePanel inside ControlContainer, so the loaded control
 * survives the rebuild of the child tree. Later UpdateAscx calls swap the content, record the new
 * choice and ask the UpdatePanel to refresh. OnPreRender writes the background, padding and
 * container size as inline styles just before rendering.
 */
namespace BrisaVik.SDK.Web.Controls.Manage {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using BrisaVik.SDK.Web.Controls.Properties;
    using BrisaVik.SDK.Web.Reflection;
    using System.Drawing.Design;
    using System.Web.UI.Design;
    using System.ComponentModel;

    /// <summary>
    /// Renders as a div. In the designer the PlaceHolder sits directly on a pale yellow panel; at
    /// run time it sits inside an UpdatePanel, so a swap can be refreshed by a partial postback.
    /// </summary>
    [SRDescription("Manage_CenterRight", typeof(Resources))]
    [Designer(typeof(CenterRightDesigner))]
    [ToolboxData("<{0}:CenterRight runat=server width=800px></{0}:CenterRight>")]
    [ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom)]
    public class CenterRight : CompositeControl, INamingContainer, ICompositeControlDesignerAccessor, IUpdateAscx {

        /// <summary>
        /// Created lazily by LoadContainer, possibly during OnInit before the hierarchy exists.
        /// CreateControlHierarchy keeps this instance instead of replacing it.
        /// </summary>
        private PlaceHolder _loadContainer;
        /// <summary>
        /// Set only by CreateControlHierarchy, so it is null until the child controls have been
        /// built.
        /// </summary>
        private Panel _controlContainer;
        /// <summary>
        /// Never created in design mode, and null before the hierarchy is built; UpdateAscx checks
        /// it before calling Update.
        /// </summary>
        private UpdatePanel _updatePanel;

        [Category("Appearance")]
        [SRDescription("Manage_CenterRight_BackImage", typeof(Resources))]
        [DefaultValue(""), Bindable(true), Browsable(true), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public String BackImage {
            get {
                object objBackImage = this.ViewState["BackImage"];
                if (objBackImage == null)
                    return string.Empty;
                else
                    return (string)objBackImage;
            }
            set {
                this.ViewState["BackImage"] = value;
            }
        }



        protected override HtmlTextWriterTag TagKey {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override string TagName {
            get { return "div"; }
        }

        /// <summary>
        /// Rebuilds the inline style on every request from the current property values, so changes
        /// made up to this point still appear in the output.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            this.Style["overflow"] = "hidden";

            this.Style["background-position"] = "right top";
            this.Style["background-repeat"] = "repeat-y";

            // Unit.ToString gives CSS text: the default PaddingLeft, Unit.Pixel(8), becomes "8px".
            this.Style["padding-bottom"] = this.PaddingBottom.ToString();
            this.Style["padding-left"] = this.PaddingLeft.ToString();
            this.Style["padding-top"] = this.PaddingTop.ToString();
            this.Style["padding-right"] = this.PaddingRight.ToString();

            // With no BackImage, the resource name is built by GetWebResourceUrl, so "bg.gif"
            // resolves to the Images.bg.gif resource under this control's namespace. Without a
            // Page, the url is empty.
            if (string.IsNullOrEmpty(this.BackImage)) {
                this.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("bg.gif")) + ")";
            } else {
                this.Style["background-image"] = "url(" + this.ResolveClientUrl(this.BackImage) + ")";
            }

            this.ControlContainer.Style["text-align"] = "center";
            this.ControlContainer.Style["vertical-align"] = "middle";
            this.ControlContainer.Style["overflow"] = "hidden";
            if (this.DesignMode) {
                this.ControlContainer.Style["background-color"] = "#FFFFCC";
            }
            // The container is 4 pixels narrower than the control: Width 800px gives 796px. Only
            // the numeric Value is used, so the result is always in pixels, whatever unit Width
            // was set in.
            this.ControlContainer.Width = Unit.Pixel((int)(this.Width.Value - 4.0d));
            this.ControlContainer.Height = this.Height;

            base.OnPreRender(e);
        }

        protected override void OnInit(EventArgs e) {
            this.Page.RegisterRequiresControlState(this);

            base.OnInit(e);

            if (!this.DesignMode) {
                // Loading during Init lets the restored user control take part in view state and
                // postback handling like a declared child. The empty argument means restore the
                // remembered path, or use DefaultAscx.
                this.UpdateAscx();
            }
        }

        protected override void Render(HtmlTextWriter writer) {
            if (this.Page != null) {
                // Throws unless the control is inside a server-side form, which postbacks through
                // the UpdatePanel rely on.
                this.Page.VerifyRenderingInServerForm(this);
            }

            base.Render(writer);
        }

        /// <summary>
        /// Builds ControlContainer &gt; UpdatePanel &gt; LoadContainer at run time, or
        /// ControlContainer &gt; LoadContainer in the designer. A new Panel and UpdatePanel are
        /// made on every call, but the PlaceHolder is kept.
        /// </summary>
        protected virtual void CreateControlHierarchy() {
            _controlContainer = new Panel();

            if (!this.DesignMode) {
                this.LiteralAssemblyInfo();
            }
            _controlContainer.ID = "ControlContainer";

            // The PlaceHolder is reused when UpdateAscx already created it in OnInit, so the user
            // control loaded there carries over into the new tree.
            if (_loadContainer == null) {
                _loadContainer = new PlaceHolder();
            }
            _loadContainer.ID = "LoadContainer";

            if (this.DesignMode) {
                _controlContainer.Controls.Add(_loadContainer);
            } else {
                _updatePanel = new UpdatePanel();
                _updatePanel.ID = "UpdatePanel";
                // In Conditional mode the panel is refreshed on an asynchronous postback only when
                // Update is called or a trigger fires; UpdateAscx calls Update after each swap.
                _updatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                _updatePanel.ContentTemplateContainer.Controls.Add(_loadContainer);
                _controlContainer.Controls.Add(_updatePanel);
            }

            this.Controls.Add(_controlContainer);
        }

        /// <summary>
        /// Returns empty when there is no Page or ClientScript. Otherwise the name is the fixed
        /// Images prefix plus resourceUrl, looked up in the assembly of CenterRight.
        /// </summary>
        public virtual string GetWebResourceUrl(string resourceUrl) {
            if (this.Page == null)
                return string.Empty;

            if (this.Page.ClientScript == null)
                return string.Empty;

            return this.Page.ClientScript.GetWebResourceUrl(typeof(CenterRight), "BrisaVik.SDK.Web.Controls.Manage.CenterRight.Images." + resourceUrl);
        }

        protected override void CreateChildControls() {
            // Clearing first lets RecreateChildControls rebuild without duplicating the children.
            this.Controls.Clear();

            this.CreateControlHierarchy();

            // Drops view state saved for the previous child tree, so it is not applied to the
            // newly built controls.
            this.ClearChildViewState();
        }

        #region ICompositeControlDesignerAccessor 成员

        /// <summary>
        /// The designer calls this to force a rebuild: resetting the flag makes EnsureChildControls
        /// run CreateChildControls again.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls() {
            this.ChildControlsCreated = false;
            EnsureChildControls();
        }

        #endregion

        #region IUpdateAscx 成员

        /// <summary>
        /// Passes DefaultAscx as an explicit path. When it is non-empty, it replaces whatever was
        /// remembered; when it is empty, the call behaves like UpdateAscx().
        /// </summary>
        public System.Web.UI.Control DefaultUpdateAscx() {
            return this.UpdateAscx(DefaultAscx);
        }

        /// <summary>
        /// An empty path means restore: load the remembered path, or DefaultAscx if nothing is
        /// remembered yet.
        /// </summary>
        public System.Web.UI.Control UpdateAscx() {
            return this.UpdateAscx(string.Empty);
        }

        /// <summary>
        /// Every store follows one pattern. A non-empty ascx is loaded and written to the store. An
        /// empty ascx loads the stored path, or, if nothing is stored, loads DefaultAscx and stores
        /// it. If nothing is stored and DefaultAscx is empty, the container stays empty and null is
        /// returned. Example: with an empty store and DefaultAscx "~/A.ascx", a call with "" loads
        /// A and stores it; a call with "~/B.ascx" loads B and stores it; the next call with ""
        /// loads B.
        /// </summary>
        public System.Web.UI.Control UpdateAscx(string ascx) {
            System.Web.UI.Control ascxControl = null;

            // Clearing first keeps at most one user control in the container, always with ID
            // "Ascx". Its naming therefore stays the same across swaps and requests.
            LoadContainer.Controls.Clear();

            String cacheName = this.CacheName;
            switch (this.CacheMode) {
                // Application state is shared by all users, so a swap here changes what every
                // visitor sees under this CacheName.
                case CacheConversationMode.Application: {
                        if (this.Page.Application[cacheName] == null) {
                            if (string.IsNullOrEmpty(ascx)) {
                                if (DefaultAscx != string.Empty) {
                                    ascxControl = this.Page.LoadControl(DefaultAscx);
                                    ascxControl.ID = "Ascx";
                                    _loadContainer.Controls.Add(ascxControl);
                                    this.Page.Application[cacheName] = DefaultAscx;
                                }
                            } else {
                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                                this.Page.Application[cacheName] = ascx;
                            }
                        } else {
                            if (string.IsNullOrEmpty(ascx)) {
                                ascxControl = this.Page.LoadControl(this.Page.Application[cacheName].ToString());
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            } else {
                                this.Page.Application[cacheName] = ascx;

                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            }
                        }
                        break;
                    }
                // ASP.NET can evict Cache entries; after eviction, the next call with an empty
                // path falls back to DefaultAscx again.
                case CacheConversationMode.Cache: {
                        if (this.Page.Cache[cacheName] == null) {
                            if (string.IsNullOrEmpty(ascx)) {
                                if (DefaultAscx != string.Empty) {
                                    ascxControl = this.Page.LoadControl(DefaultAscx);
                                    ascxControl.ID = "Ascx";
                                    _loadContainer.Controls.Add(ascxControl);
                                    this.Page.Cache[cacheName] = DefaultAscx;
                                }
                            } else {
                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                                this.Page.Cache[cacheName] = ascx;
                            }
                        } else {
                            if (string.IsNullOrEmpty(ascx)) {
                                ascxControl = this.Page.LoadControl(this.Page.Cache[cacheName].ToString());
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            } else {
                                this.Page.Cache[cacheName] = ascx;

                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            }
                        }
                        break;
                    }
                case CacheConversationMode.Cookie: {
                        // The value comes from the request. What is written to the response takes
                        // effect from the next request on.
                        HttpCookie cookie = this.Page.Request.Cookies[cacheName];
                        // The client sends the cookie back: only an .ascx path, as UpdateAscx stores, is loaded.
                        if (cookie != null && !cookie.Value.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase)) {
                            cookie = null;
                        }
                        if (cookie == null) {
                            if (string.IsNullOrEmpty(ascx)) {
                                if (DefaultAscx != string.Empty) {
                                    ascxControl = this.Page.LoadControl(DefaultAscx);
                                    ascxControl.ID = "Ascx";
                                    _loadContainer.Controls.Add(ascxControl);

                                    // Expires set to DateTime.MaxValue makes the cookie persistent
                                    // instead of lasting only for the browser session.
                                    cookie = new HttpCookie(cacheName);
                                    cookie.Expires = DateTime.MaxValue;
                                    cookie.Value = DefaultAscx;
                                    this.Page.Response.Cookies.Add(cookie);
                                }
                            } else {
                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);

                                cookie = new HttpCookie(cacheName);
                                cookie.Expires = DateTime.MaxValue;
                                cookie.Value = ascx;
                                this.Page.Response.Cookies.Add(cookie);
                            }
                        } else {
                            if (string.IsNullOrEmpty(ascx)) {
                                ascxControl = this.Page.LoadControl(cookie.Value);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            } else {
                                cookie.Value = ascx;

                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            }
                            // The existing cookie is sent back with a renewed expiry. Set replaces
                            // a response cookie of the same name rather than adding a second one.
                            cookie.Expires = DateTime.MaxValue;
                            this.Page.Response.Cookies.Set(cookie);
                        }
                        break;
                    }
                // Session values are per user and need session state enabled for the page;
                // Page.Session throws otherwise.
                case CacheConversationMode.Session: {
                        if (this.Page.Session[cacheName] == null) {
                            if (string.IsNullOrEmpty(ascx)) {
                                if (DefaultAscx != string.Empty) {
                                    ascxControl = this.Page.LoadControl(DefaultAscx);
                                    ascxControl.ID = "Ascx";
                                    _loadContainer.Controls.Add(ascxControl);
                                    this.Page.Session[cacheName] = DefaultAscx;
                                }
                            } else {
                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                                this.Page.Session[cacheName] = ascx;
                            }
                        } else {
                            if (string.IsNullOrEmpty(ascx)) {
                                ascxControl = this.Page.LoadControl(this.Page.Session[cacheName].ToString());
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            } else {
                                this.Page.Session[cacheName] = ascx;

                                ascxControl = this.Page.LoadControl(ascx);
                                ascxControl.ID = "Ascx";
                                _loadContainer.Controls.Add(ascxControl);
                            }
                        }
                        break;
                    }
            }

            // Null during the first call from OnInit and in design mode, so Update is requested
            // only for swaps made after the hierarchy exists.
            if (_updatePanel != null) {
                _updatePanel.Update();
            }

            return ascxControl;
        }

        /// <summary>
        /// Takes an already created UserControl instead of a path. It must also implement
        /// IAscxFileName, because the stored path is rebuilt as TemplateSourceDirectory + "/" +
        /// AscxFileName. For example, "/Site/Parts" and "List.ascx" give "/Site/Parts/List.ascx",
        /// which later UpdateAscx(string) calls pass to LoadControl.
        /// </summary>
        public void UpdateAscx(System.Web.UI.Control ascx) {
            // Null or a non-UserControl is rejected with ArgumentOutOfRangeException before
            // anything is cleared or stored.
            if (ascx == null || !(ascx is UserControl))
                throw new ArgumentOutOfRangeException();

            LoadContainer.Controls.Clear();

            String cacheName = this.CacheName;
            switch (this.CacheMode) {
                case CacheConversationMode.Application: {
                        this.Page.Application[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                        ascx.ID = "Ascx";
                        LoadContainer.Controls.Add(ascx);
                        break;
                    }
                case CacheConversationMode.Cache: {
                        this.Page.Cache[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                        ascx.ID = "Ascx";
                        LoadContainer.Controls.Add(ascx);
                        break;
                    }
                case CacheConversationMode.Cookie: {
                        HttpCookie cookie = this.Page.Request.Cookies[cacheName];
                        // Unlike UpdateAscx(string), this does not check the incoming cookie
                        // value, because it is overwritten in both branches.
                        if (cookie == null) {
                            cookie = new HttpCookie(cacheName);
                            cookie.Expires = DateTime.MaxValue;
                            cookie.Value = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                            this.Page.Response.Cookies.Add(cookie);
                        } else {
                            cookie.Value = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                            cookie.Expires = DateTime.MaxValue;
                            this.Page.Response.Cookies.Set(cookie);
                        }
                        ascx.ID = "Ascx";
                        LoadContainer.Controls.Add(ascx);
                        break;
                    }
                case CacheConversationMode.Session: {
                        this.Page.Session[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                        ascx.ID = "Ascx";
                        LoadContainer.Controls.Add(ascx);
                        break;
                    }
            }

            if (_updatePanel != null) {
                _updatePanel.Update();
            }
        }

        #endregion

        #region CenterRight 成员

        /// <summary>
        /// Null until the child controls have been created, and replaced on every rebuild.
        /// </summary>
        [Browsable(false)]
        public Panel ControlContainer {
            get { return this._controlContainer; }
        }

        /// <summary>
        /// Created on first access, so UpdateAscx can fill it before CreateControlHierarchy runs.
        /// </summary>
        [Browsable(false)]
        public PlaceHolder LoadContainer {
            get {
                if (_loadContainer == null) {
                    _loadContainer = new PlaceHolder();
                }
                return _loadContainer;
            }
        }

        /// <summary>
        /// Null in design mode and before the child controls are built.
        /// </summary>
        [Browsable(false)]
        public UpdatePanel UpdatePanel {
            get { return _updatePanel; }
        }

        [SRDescription("Manage_CenterRight_PaddingBottom", typeof(Resources))]
        [Category("Layout"), DefaultValue(typeof(Unit), "Empty"), Browsable(true), Bindable(true)]
        public Unit PaddingBottom {
            get {
                object paddingBottom = this.ViewState["PaddingBottom"];
                if (paddingBottom == null)
                    return Unit.Empty;
                else
                    return (Unit)paddingBottom;
            }
            set {
                this.ViewState["PaddingBottom"] = value;
            }
        }

        [SRDescription("Manage_CenterRight_PaddingLeft", typeof(Resources))]
        [Category("Layout"), DefaultValue(typeof(Unit), "8px"), Browsable(true), Bindable(true)]
        public Unit PaddingLeft {
            get {
                object paddingLeft = this.ViewState["PaddingLeft"];
                if (paddingLeft == null)
                    return Unit.Pixel(8);
                else
                    return (Unit)paddingLeft;
            }
            set {
                this.ViewState["PaddingLeft"] = value;
            }
        }

        [SRDescription("Manage_CenterRight_PaddingRight", typeof(Resources))]
        [Category("Layout"), DefaultValue(typeof(Unit), "8px"), Browsable(true), Bindable(true)]
        public Unit PaddingRight {
            get {
                object paddingRight = this.ViewState["PaddingRight"];
                if (paddingRight == null)
                    return Unit.Pixel(8);
                else
                    return (Unit)paddingRight;
            }
            set {
                this.ViewState["PaddingRight"] = value;
            }
        }

        [SRDescription("Manage_CenterRight_PaddingTop", typeof(Resources))]
        [Category("Layout"), DefaultValue(typeof(Unit), ""), Browsable(true), Bindable(true)]
        public Unit PaddingTop {
            get {
                // Stored under the view state key ItemPaddingTop, not PaddingTop.
                object paddingTop = this.ViewState["ItemPaddingTop"];
                if (paddingTop == null)
                    return Unit.Empty;
                else
                    return (Unit)paddingTop;
            }
            set {
                this.ViewState["ItemPaddingTop"] = value;
            }
        }

        /// <summary>
        /// Defaults to Cookie. Changing the mode does not move the remembered path: the newly
        /// selected store is read and may be empty, leading to DefaultAscx.
        /// </summary>
        [SRDescription("Manage_CenterRight_CacheMode", typeof(Resources))]
        [Category("Behavior"), DefaultValue(typeof(CacheConversationMode), "Cookie"), Browsable(true), Bindable(true)]
        public CacheConversationMode CacheMode {
            get {
                object cacheMode = this.ViewState["CacheMode"];
                if (cacheMode == null)
                    return CacheConversationMode.Cookie;
                else
                    return (CacheConversationMode)cacheMode;
            }
            set {
                this.ViewState["CacheMode"] = value;
            }
        }

        /// <summary>
        /// The path passed to Page.LoadControl when nothing is remembered; an empty value means
        /// there is no fallback and nothing is loaded.
        /// </summary>
        [SRDescription("Manage_CenterRight_DefaultAscx", typeof(Resources))]
        [DefaultValue(""), Editor(typeof(UrlEditor), typeof(UITypeEditor)), Bindable(true), Browsable(true), Category("Behavior")]
        public string DefaultAscx {
            get {
                object defaultAscx = this.ViewState["DefaultAscx"];
                if (defaultAscx == null)
                    return string.Empty;
                else
                    return (string)defaultAscx;
            }
            set {
                this.ViewState["DefaultAscx"] = value;
            }
        }
        /// <summary>
        /// The key in whichever store CacheMode selects. Instances that keep the default "Ascx" in
        /// the same store read and write the same entry.
        /// </summary>
        [SRDescription("Manage_CenterRight_CacheName", typeof(Resources))]
        [DefaultValue("Ascx"), Bindable(true), Browsable(true), Category("Behavior")]
        public string CacheName {
            get {
                object cacheName = this.ViewState["CacheName"];
                if (cacheName == null)
                    return "Ascx";
                else
                    return (string)cacheName;
            }
            set {
                this.ViewState["CacheName"] = value;
            }
        }

        #endregion
    }
}
