/*
 * Renders a div holding an inner panel and a LinkButton, and passes its text, command name,
 * command argument, color and font to the button when child controls are built. It keeps these
 * settings, the IsSelected flag and an Ascx path in its own StateBag. That bag is created lazily
 * and wired to the IStateManager methods, so tracking, saving and loading all go through it. The
 * button takes its values only at creation, so they must be set before the children are built, or
 * the children rebuilt through the designer accessor. At PreRender the selection flag is written
 * out as an attribute, and rendering requires a server form.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
#pragma warning disable 1591

    [ToolboxItem(false)]
#pragma warning disable 1570
    [Designer(typeof(CenterLeftMenuButtonDesigner))]
    public class CenterLeftMenuButton : Panel, IStateManager, INamingContainer, ICompositeControlDesignerAccessor, IIsSelected, IAutomaticLoadControl
#pragma warning restore 1570
    {
        /// <summary>
        /// Clearing the flag makes EnsureChildControls call CreateChildControls again, which builds
        /// fresh children from the current Text, command and style values.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls()
        {
            this.ChildControlsCreated = false;
            this.EnsureChildControls();
        }

        protected override void OnInit(EventArgs e)
        {
            // Registration is made in Init, before control state is loaded for the request.
            Page.RegisterRequiresControlState(this);

            base.OnInit(e);
        }

        /// <summary>
        /// Marks every entry in the bag as changed, so all of them are written at save time and not
        /// just those set after tracking began. Does nothing if the bag was never created.
        /// </summary>
        internal void SetDirty()
        {
            if (this._viewState != null)
            {
                this._viewState.SetDirty(true);
            }
        }

        /// <summary>
        /// Set once TrackViewState runs, and read when the bag is created later so the new bag
        /// starts tracking at once.
        /// </summary>
        private bool _isTrackingViewState;

        /// <summary>
        /// The control's own bag, created on first use by the ViewState property; it backs every
        /// stored property here, including the font.
        /// </summary>
        private StateBag _viewState;

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this._isTrackingViewState;
            }
        }

        void IStateManager.LoadViewState(object state)
        {
            // Null means nothing was saved. Otherwise, going through the ViewState property
            // creates the bag if needed before loading into it.
            if (state != null)
            {
                ((IStateManager)this.ViewState).LoadViewState(state);
            }
        }

        object IStateManager.SaveViewState()
        {
            object state = null;
            // Returns null when the bag was never created, so an untouched control adds nothing to
            // the saved state.
            if (this._viewState != null)
            {
                state = ((IStateManager)this._viewState).SaveViewState();
            }
            return state;
        }

        void IStateManager.TrackViewState()
        {
            // The flag is recorded even when the bag does not exist yet, so a bag created later
            // still starts tracking.
            this._isTrackingViewState = true;
            if (this._viewState != null)
            {
                ((IStateManager)this._viewState).TrackViewState();
            }
        }

        protected override StateBag ViewState
        {
            get
            {
                if (this._viewState == null)
                {
                    // The false argument makes keys case-sensitive, so "Text" and "text" would be
                    // separate entries.
                    this._viewState = new StateBag(false);
                    // Without this, values set after tracking began but before the bag existed
                    // would not be marked dirty and would be lost on postback.
                    if (this._isTrackingViewState)
                    {
                        ((IStateManager)this._viewState).TrackViewState();
                    }
                }
                return this._viewState;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // bool.ToString gives "True" or "False", which is rendered as an IsSelected attribute
            // on the outer div.
            this.Attributes["IsSelected"] = this.IsSelected.ToString();
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (this.Page != null)
            {
                // Throws if the control is not placed inside a server-side form.
                this.Page.VerifyRenderingInServerForm(this);
            }
            base.Render(writer);
        }

        private LinkButton _button;

        /// <summary>
        /// Null until child controls are created.
        /// </summary>
        [Browsable(false)]
        public LinkButton Button
        {
            get
            {
                return this._button;
            }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps repeated calls, such as a designer rebuild, from adding a
            // second container.
            this.Controls.Clear();
            this.CreateControlHierarchy();
            // Drops any control state saved for earlier children so it is not applied to the newly
            // built ones.
            this.ClearChildControlState();
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        
        public bool IsSelected
        {
            get
            {
                object obj = ViewState["IsSelected"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }

            set
            {
                ViewState["IsSelected"] = value;
            }
        }

        private Panel _buttonContainer;

        [Browsable(false)]
        public Panel ButtonContainer
        {
            get
            {
                return this._buttonContainer;
            }
        }

        [Browsable(true)]
        [DefaultValue("")]
        public string CommandName
        {
            get
            {
                // Each string property is stored under its own key and reads an unset key as an
                // empty string, never null.
                object obj = ViewState["CommandName"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string)obj;
            }
            set
            {
                ViewState["CommandName"] = value;
            }
        }

        [DefaultValue("")]
        [Browsable(true)]
        public string CommandArgument
        {
            get
            {
                object obj = ViewState["CommandArgument"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string)obj;
            }
            set
            {
                ViewState["CommandArgument"] = value;
            }
        }

        [Browsable(true)]
        [DefaultValue("")]
        public string Text
        {
            get
            {
                object obj = ViewState["Text"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string)obj;
            }
            set
            {
                ViewState["Text"] = value;
            }
        }

        private Style _buttonStyle;

        [Browsable(true)]
        public override System.Web.UI.WebControls.FontInfo Font
        {
            get
            {
                if (this._buttonStyle == null)
                {
                    // The Style wraps this control's ViewState, so font settings land in the same
                    // bag and are saved with the other properties.
                    this._buttonStyle = new Style(this.ViewState);
                    if (this.IsTrackingViewState)
                    {
                        ((IStateManager)this._buttonStyle).TrackViewState();
                    }
                }
                return this._buttonStyle.Font;
            }
        }


        [Browsable(true)]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public override System.Drawing.Color ForeColor
        {
            get
            {
                object obj = ViewState["ForeColor"];
                if (obj == null)
                {
                    // Unset reads as Color.Empty, and copying that to the button leaves the
                    // button's color unset.
                    return System.Drawing.Color.Empty;
                }
                return (System.Drawing.Color)obj;
            }
            set
            {
                ViewState["ForeColor"] = value;
            }
        }

        /// <summary>
        /// TagName and TagKey both give div, so the outer element is a div.
        /// </summary>
        protected override string TagName
        {
            get
            {
                return "div";
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        /// <summary>
        /// Values are copied once, at creation. Changing Text, CommandName, CommandArgument,
        /// ForeColor or Font afterwards does not reach the existing LinkButton until the children
        /// are rebuilt.
        /// </summary>
        protected virtual void CreateControlHierarchy()
        {
            this._buttonContainer = new Panel();
            this._button = new LinkButton();

            if (!this.DesignMode)
            {
                // Fixed IDs give the button a stable UniqueID under this naming container, so its
                // postback maps back to it on the next request. In design mode the IDs are left
                // unset.
                this._buttonContainer.ID = "ButtonContainer";
                this._button.ID = "Button";
            }

            this._button.Text = this.Text;
            this._button.CommandName = this.CommandName;
            this._button.CommandArgument = this.CommandArgument;
            this._button.ForeColor = this.ForeColor;
            // CopyFrom copies the font settings rather than sharing the Style object.
            this._button.Font.CopyFrom(this.Font);
            this._buttonContainer.Controls.Add(this._button);

            // Resulting tree: outer div, then the ButtonContainer panel, then the LinkButton.
            this.Controls.Add(this._buttonContainer);
        }

        /// <summary>
        /// The UrlEditor attribute gives a URL picker in the property grid; this class only stores
        /// and returns the value.
        /// </summary>
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [DefaultValue("")]
        public string Ascx
        {
            get
            {
                object txt = ViewState["Ascx"];
                if (txt == null)
                {
                    return string.Empty;
                }
                return (string)txt;
            }
            set
            {
                ViewState["Ascx"] = value;
            }
        }
    }

#pragma warning restore 1591
}
