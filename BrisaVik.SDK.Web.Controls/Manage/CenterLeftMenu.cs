/*
 * Renders a two-level menu of titles, each holding buttons, and turns clicks on them into server
 * events. Titles come from markup, the designer or data binding, and they live in a collection
 * whose state is saved next to the control's own view state as a Pair. Render numbers the titles
 * and buttons in collection order and writes each number into a __doPostBack argument such as
 * "Button&3". RaisePostBackEvent walks the same order to find the clicked item, updates its
 * expanded or selected flag and raises Action or Command. A selected button whose Ascx names a
 * .ascx file can also make a sibling control, found by AutomaticLoadControlID, swap in that user
 * control.
 */
namespace BrisaVik.SDK.Web.Controls.Manage {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using BrisaVik.SDK.Web;
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using BrisaVik.SDK.Web.Controls.Properties;
    using BrisaVik.SDK.Web.Reflection;

    /// <summary>
    /// Declared as a data-bound control and a naming container, so the IDs of its children, such as
    /// CurrentExpanded, get this control's prefix in the page. The toolbox markup gives new
    /// instances a width of 150px.
    /// </summary>
    [Designer(typeof(CenterLeftMenuDesigner)), ToolboxData("<{0}:CenterLeftMenu runat=server width=150px></{0}:CenterLeftMenu>"), SRDescription("Manage_CenterLeftMenu", typeof(Resources)), ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom)]
    public class CenterLeftMenu : DataBoundControl, INamingContainer, IPostBackEventHandler, ICompositeControlDesignerAccessor, BrisaVik.SDK.Web.Controls.ICenterLeftMenuTitleCollection, IAsyncIDsExtender {

        /// <summary>
        /// Lets the designer force a rebuild. Clearing ChildControlsCreated makes
        /// EnsureChildControls call CreateChildControls again, which re-reads Titles.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls() {
            base.ChildControlsCreated = false;
            this.EnsureChildControls();
        }

        /// <summary>
        /// The argument is a kind and an index joined by '&amp;', as Render writes it; for
        /// "Title&amp;2" the kind is Title and the index is 2. Indexes count titles, or buttons
        /// across all titles, in collection order. The collection must therefore hold the same
        /// items in the same order as when the page was rendered, which the saved view state of
        /// Titles provides.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) {
            string[] splitStrings = eventArgument.Split(new char[] { '&' });
            int index = 0;
            int clickedIndex = Convert.ToInt32(splitStrings[1]);
            // Any kind other than Title or Button falls through the switch and raises no event.
            switch (splitStrings[0]) {
                case "Title":
                    CenterLeftMenuTitle clickedTitle = null;
                    bool wasExpanded = false;
                    // With MultiLine on, only the clicked title flips and the others keep their
                    // state, so several titles can be open at once. The loop stops at the clicked
                    // title.
                    if (this.MultiLine) {
                        foreach (CenterLeftMenuTitle title in this.Titles) {
                            if (clickedIndex == index) {
                                wasExpanded = title.IsExpanded;
                                clickedTitle = title;
                                if (title.IsExpanded) {
                                    title.IsExpanded = false;
                                } else {
                                    title.IsExpanded = true;
                                }
                                break;
                            }
                            index++;
                        }
                    } else {
                        // With MultiLine off, every title is visited: the clicked one flips and
                        // every other one collapses. Example with titles 0 to 2 where title 1 is
                        // open: "Title&2" closes 1 and opens 2, while "Title&1" closes 1 and
                        // leaves all of them closed.
                        foreach (CenterLeftMenuTitle title in this.Titles) {
                            if (clickedIndex == index) {
                                wasExpanded = title.IsExpanded;
                                clickedTitle = title;
                                if (!title.IsExpanded) {
                                    title.IsExpanded = true;
                                } else {
                                    title.IsExpanded = false;
                                }
                            } else if (title.IsExpanded) {
                                title.IsExpanded = false;
                            }
                            index++;
                        }
                    }
                    // The clicked title has already been toggled. !wasExpanded is the state it
                    // has now, and wasExpanded is the state it had before the click. An index
                    // that matches no title raises no Action.
                    if (clickedTitle != null) {
                        this.OnAction(new CenterLeftMenuActionEventArgs(clickedTitle, !wasExpanded, wasExpanded, clickedTitle.CommandName, clickedTitle.CommandArgument));
                    }
                    return;

                // Button indexes run across all titles without restarting. With two buttons under
                // the first title and three under the second, "Button&3" is the second button of
                // the second title.
                case "Button":
                    CenterLeftMenuButton selected = null;
                    foreach (CenterLeftMenuTitle title in this.Titles) {
                        foreach (CenterLeftMenuButton button in title.Buttons) {
                            // The clicked button becomes selected and every other button is
                            // cleared, so at most one button is selected afterwards. Clicking the
                            // button that is already selected keeps it selected and still raises
                            // Command.
                            if (clickedIndex == index) {
                                selected = button;
                                if (!selected.IsSelected) {
                                    selected.IsSelected = true;
                                }
                            } else if (button.IsSelected) {
                                button.IsSelected = false;
                            }
                            index++;
                        }
                    }
                    if (selected != null) {
                        // The swap happens only when AutomaticLoadControlID is set,
                        // AutomaticLoadControl is true and the button's Ascx ends in ".ascx" in
                        // any letter case. Command is raised either way.
                        IAutomaticLoadControl control = selected;
                        if ((this.AutomaticLoadControlID != "") && (this.AutomaticLoadControl && ((control.Ascx != "") && control.Ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase)))) {
                            // FindControl on the parent looks the ID up in the parent's naming
                            // container, so the target sits beside this menu. A found control that
                            // does not implement IUpdateAscx is left alone.
                            object target = this.Parent.FindControl(this.AutomaticLoadControlID);
                            if (target is IUpdateAscx) {
                                ((IUpdateAscx)target).UpdateAscx(control.Ascx);
                                // The data item is sent only in an async postback; a page without
                                // a ScriptManager, or a full postback, swaps without it.
                                ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
                                if ((scriptManager != null) && scriptManager.IsInAsyncPostBack) {
                                    scriptManager.RegisterDataItem(this, "UpdateComplete");
                                }
                            }
                        }
                        // Command is raised after any swap, and only when the index matched a
                        // button.
                        this.OnCommand(new CenterLeftMenuCommandEventArgs(selected, selected.CommandName, selected.CommandArgument));
                    }
                    break;
            }
        }

        /// <summary>
        /// Control state is registered before base.OnInit runs. When automatic loading is on, the
        /// target control gets the parameterless UpdateAscx on each request, before
        /// RaisePostBackEvent handles any click in that request.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            base.Page.RegisterRequiresControlState(this);
            base.OnInit(e);
            if ((this.AutomaticLoadControlID != "") && this.AutomaticLoadControl) {
                object control = this.Parent.FindControl(this.AutomaticLoadControlID);
                if ((control is IUpdateAscx)) {
                    ((IUpdateAscx)control).UpdateAscx();
                }
            }
        }

        protected override void OnPreRender(EventArgs e) {
            base.OnPreRender(e);
        }

        public virtual string GetWebResourceUrl(string resourceUrl) {
            if (this.Page == null) {
                return string.Empty;
            }
            if (this.Page.ClientScript == null) {
                return string.Empty;
            }
            // The file name is appended to a fixed prefix. For example, "TitleBg.gif" becomes
            // "BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.TitleBg.gif", which has to
            // match an embedded web resource. Without a page, this returns an empty string.
            return this.Page.ClientScript.GetWebResourceUrl(typeof(CenterLeftMenu), "BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images." + resourceUrl);
        }

        /// <summary>
        /// Only CenterLeftMenuTitle objects parsed from markup are kept, and they go into Titles
        /// rather than Controls. Literal text and other parsed controls are dropped because the
        /// base method is not called.
        /// </summary>
        protected override void AddParsedSubObject(object obj) {
            if ((obj is CenterLeftMenuTitle)) {
                this.Titles.Add((CenterLeftMenuTitle)obj);
            }
        }

        /// <summary>
        /// The control renders as a div, which Render styles and which holds the children built in
        /// CreateControlHierarchy.
        /// </summary>
        protected override HtmlTextWriterTag TagKey {
            get {
                return HtmlTextWriterTag.Div;
            }
        }
        protected override string TagName {
            get {
                return "div";
            }
        }

        /// <summary>
        /// Reads the Pair that SaveViewState writes: First goes to the base and Second to the
        /// Titles collection. State of any other shape is ignored.
        /// </summary>
        protected override void LoadViewState(object savedState) {
            if (savedState is Pair) {
                Pair pair = (Pair)savedState;
                if (pair.First != null) {
                    base.LoadViewState(pair.First);
                }
                if (pair.Second != null) {
                    ((IStateManager)this.Titles).LoadViewState(pair.Second);
                }
            }
        }

        protected override object SaveViewState() {
            Pair pair = new Pair {
                First = base.SaveViewState()
            };
            // Second stays null when the titles were never created, and LoadViewState then skips
            // the collection. An emptied list is saved, so removed titles stay removed.
            if (this._titles != null) {
                pair.Second = ((IStateManager)this._titles).SaveViewState();
            }
            return pair;
        }

        /// <summary>
        /// Tracking is passed to the collection only if it already exists. The Titles getter starts
        /// tracking on a collection it creates later, so changes made after tracking begins are
        /// recorded either way.
        /// </summary>
        protected override void TrackViewState() {
            base.TrackViewState();
            if (this._titles != null) {
                ((IStateManager)this._titles).TrackViewState();
            }
        }

        /// <summary>
        /// The children are rebuilt from Titles each time. Any saved child view state is then
        /// dropped, and the state of titles and buttons is restored through Titles in LoadViewState
        /// instead.
        /// </summary>
        protected override void CreateChildControls() {
            base.Controls.Clear();
            this.CreateControlHierarchy();
            base.ClearChildViewState();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), PersistenceMode(PersistenceMode.InnerProperty), Editor(typeof(LeftMenuTitleCollectionEditor), typeof(UITypeEditor)), SRDescription("Manage_CenterLeftMenu_Titles", typeof(Resources)), NotifyParentProperty(true)]
        public LeftMenuTitleCollection Titles {
            get {
                // Created on first use. If the control is already tracking view state, the new
                // collection starts tracking too, so titles added from then on are saved.
                if (this._titles == null) {
                    this._titles = new LeftMenuTitleCollection();
                    if (base.IsTrackingViewState) {
                        ((IStateManager)this._titles).TrackViewState();
                    }
                }
                return this._titles;
            }
        }

        [DefaultValue(typeof(Unit), "29px"), Browsable(true), Category("Layout"), Bindable(true), SRDescription("Manage_CenterLeftMenu_TitleHeight", typeof(Resources))]
        public virtual Unit TitleHeight {
            get {
                object obj = this.ViewState["TitleHeight"];
                if (obj == null) {
                    // 0x1d is 29, which matches the DefaultValue of 29px, so the designer treats
                    // 29px as the default.
                    return Unit.Pixel(0x1d);
                }
                return (Unit)obj;
            }
            set {
                this.ViewState["TitleHeight"] = value;
            }
        }

        [DefaultValue(typeof(Unit), "26px"), Bindable(true), SRDescription("Manage_CenterLeftMenu_ButtonHeight", typeof(Resources)), Browsable(true), Category("Layout")]
        public virtual Unit ButtonHeight {
            get {
                object obj = this.ViewState["ButtonHeight"];
                if (obj == null) {
                    // 0x1a is 26, which matches the DefaultValue of 26px.
                    return Unit.Pixel(0x1a);
                }
                return (Unit)obj;
            }
            set {
                this.ViewState["ButtonHeight"] = value;
            }
        }

        [Bindable(true), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), DefaultValue(""), SRDescription("Manage_CenterLeftMenu_TitleBackImage", typeof(Resources)), Browsable(true), Category("Appearance")]
        public string TitleBackImage {
            get {
                object obj = this.ViewState["TitleBackImage"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["TitleBackImage"] = value;
            }
        }

        [Bindable(true), Category("Appearance"), Browsable(true), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), DefaultValue(""), SRDescription("Manage_CenterLeftMenu_CollapseIcon", typeof(Resources))]
        public string CollapseIcon {
            get {
                object obj = this.ViewState["CollapseIcon"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["CollapseIcon"] = value;
            }
        }

        [Browsable(true), Bindable(true), DefaultValue(""), SRDescription("Manage_CenterLeftMenu_ExpandedIcon", typeof(Resources)), Category("Appearance"), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public string ExpandedIcon {
            get {
                object obj = this.ViewState["ExpandedIcon"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["ExpandedIcon"] = value;
            }
        }

        [SRDescription("Manage_CenterLeftMenu_MultiLine", typeof(Resources)), Browsable(true), Category("Behavior"), Bindable(true), DefaultValue(false)]
        public bool MultiLine {
            get {
                object obj = this.ViewState["MultiLine"];
                if (obj == null) {
                    return false;
                }
                return (bool)obj;
            }
            set {
                // Switching to single mode keeps only the first expanded title open and collapses
                // every later one. Example: expanded flags [false, true, true] become [false,
                // true, false]. Setting true leaves the flags as they are.
                if (!value) {
                    bool keepNextExpanded = true;
                    foreach (CenterLeftMenuTitle title in this.Titles) {
                        if (keepNextExpanded && title.IsExpanded) {
                            keepNextExpanded = false;
                            continue;
                        }
                        title.IsExpanded = false;
                    }
                }
                this.ViewState["MultiLine"] = value;
            }
        }

        [Bindable(true), SRDescription("Manage_CenterLeftMenu_ButtonBackImage", typeof(Resources)), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(""), Category("Appearance")]
        public string ButtonBackImage {
            get {
                object obj = this.ViewState["ButtonBackImage"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["ButtonBackImage"] = value;
            }
        }

        [SRDescription("Manage_CenterLeftMenu_SelectedButtonBackImage", typeof(Resources)), Bindable(true), DefaultValue(""), Category("Appearance"), Browsable(true), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public string SelectedButtonBackImage {
            get {
                object obj = this.ViewState["SelectedButtonBackImage"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["SelectedButtonBackImage"] = value;
            }
        }

        /// <summary>
        /// In design mode, only the children are ensured, with no styles or postback links. At run
        /// time, each title and button gets its link and styles on every render. Render runs after
        /// SaveViewState, so these settings are not saved and always follow the current property
        /// values.
        /// </summary>
        protected override void Render(HtmlTextWriter writer) {
            if (base.DesignMode) {
                this.EnsureChildControls();
            } else {
                // The container's own text size is 0, and the links set their own sizes below:
                // 14px for titles and 12px for buttons.
                this.Style["font-size"] = "0px";
                this.Style["height"] = "auto";
                this.Style["overflow"] = "hidden";
                int buttonIndex = 0;
                int titleIndex = 0;
                foreach (CenterLeftMenuTitle title in this.Titles) {
                    // The link posts back to this control with "Title&" and the running title
                    // index, so the third title gets "Title&2". Registering each argument for
                    // event validation lets that exact value pass validation on the postback.
                    title.Button.Attributes["href"] = "javascript:__doPostBack('" + this.UniqueID + "','Title&" + titleIndex.ToString() + "')";
                    this.Page.ClientScript.RegisterForEventValidation(this.UniqueID, "Title&" + titleIndex.ToString());
                    titleIndex++;
                    // The title's text, color, font and command values are copied onto its link on
                    // every render, so changes to a title show up without rebuilding the children.
                    title.Button.Text = title.Text;
                    title.Button.ForeColor = title.ForeColor;
                    title.Button.Font.CopyFrom(title.Font);
                    title.Button.CommandName = title.CommandName;
                    title.Button.CommandArgument = title.CommandArgument;
                    title.Style["overflow"] = "hidden";
                    title.Width = this.Width;
                    title.TitleContainer.Style["background-position"] = "left top";
                    title.TitleContainer.Width = this.Width;
                    title.TitleContainer.Height = this.TitleHeight;
                    // An empty TitleBackImage falls back to the embedded TitleBg.gif. Any other
                    // value is resolved relative to this control.
                    if (string.IsNullOrEmpty(this.TitleBackImage)) {
                        title.TitleContainer.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("TitleBg.gif")) + ")";
                    } else {
                        title.TitleContainer.Style["background-image"] = "url(" + this.ResolveClientUrl(this.TitleBackImage) + ")";
                    }
                    title.IconContainer.Style["float"] = "left";
                    title.IconContainer.Style["padding-top"] = "5px";
                    title.IconContainer.Style["padding-left"] = "1px";
                    title.IconContainer.Style["font-size"] = "0px";
                    title.IconContainer.Style["overflow"] = "hidden";
                    // Expanded titles show ExpandedIcon or the embedded Expanded.gif. Collapsed
                    // titles show CollapseIcon or Collapse.gif and hide their content with
                    // display:none, so their buttons are still written to the page but not shown.
                    if (title.IsExpanded) {
                        if (this.ExpandedIcon == string.Empty) {
                            title.Icon.ImageUrl = this.ResolveClientUrl(this.GetWebResourceUrl("Expanded.gif"));
                        } else {
                            title.Icon.ImageUrl = this.ResolveClientUrl(this.ExpandedIcon);
                        }
                    } else {
                        if (this.CollapseIcon == string.Empty) {
                            title.Icon.ImageUrl = this.ResolveClientUrl(this.GetWebResourceUrl("Collapse.gif"));
                        } else {
                            title.Icon.ImageUrl = this.ResolveClientUrl(this.CollapseIcon);
                        }
                        title.ContentContainer.Style["display"] = "none";
                    }
                    title.ButtonContainer.Style["float"] = "left";
                    title.ButtonContainer.Style["padding-top"] = "5px";
                    title.ButtonContainer.Style["padding-left"] = "0px";
                    title.ButtonContainer.Style["font-size"] = "0px";
                    title.ButtonContainer.Style["overflow"] = "hidden";
                    // When TitleTextWidth is set, a long title is cut to that width with an
                    // ellipsis and its full text moves into the tooltip.
                    if (!this.TitleTextWidth.IsEmpty) {
                        title.Button.ToolTip = title.Text;
                        title.ButtonContainer.Style["white-space"] = "nowrap";
                        title.ButtonContainer.Style["text-overflow"] = "ellipsis";
                        title.ButtonContainer.Style["-o-text-overflow"] = "ellipsis";
                        title.ButtonContainer.Style["width"] = this.TitleTextWidth.ToString();
                    }
                    title.Button.Style["font-size"] = "14px";
                    title.Button.Style["font-weight"] = "bold";
                    title.ContentContainer.Width = title.Width;
                    // A title with no buttons gets an empty, hidden content area even when it is
                    // expanded.
                    if (title.Buttons.Count == 0) {
                        title.ContentContainer.Height = Unit.Pixel(0);
                        title.ContentContainer.Style["display"] = "none";
                    }
                    foreach (CenterLeftMenuButton button in title.Buttons) {
                        // buttonIndex is not reset for each title, which matches how
                        // RaisePostBackEvent counts. The fourth button overall gets "Button&3".
                        button.Button.Attributes["href"] = "javascript:__doPostBack('" + this.UniqueID + "','Button&" + buttonIndex.ToString() + "')";
                        this.Page.ClientScript.RegisterForEventValidation(this.UniqueID, "Button&" + buttonIndex.ToString());
                        buttonIndex++;
                        button.Style["overflow"] = "hidden";
                        button.Style["background-position"] = "left top";
                        button.Style["white-space"] = "nowrap";
                        button.Style["text-overflow"] = "ellipsis";
                        button.Height = this.ButtonHeight;
                        button.Width = this.Width;
                        // Selected buttons use SelectedButtonBackImage or the embedded
                        // SelectedButtonBg.gif. All other buttons use ButtonBackImage or
                        // ButtonBg.gif.
                        if (button.IsSelected) {
                            if (string.IsNullOrEmpty(this.SelectedButtonBackImage)) {
                                button.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("SelectedButtonBg.gif")) + ")";
                            } else {
                                button.Style["background-image"] = "url(" + this.ResolveClientUrl(this.SelectedButtonBackImage) + ")";
                            }
                        } else if (string.IsNullOrEmpty(this.ButtonBackImage)) {
                            button.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("ButtonBg.gif")) + ")";
                        } else {
                            button.Style["background-image"] = "url(" + this.ResolveClientUrl(this.ButtonBackImage) + ")";
                        }
                        button.ButtonContainer.Height = this.ButtonHeight;
                        button.ButtonContainer.Width = this.Width;
                        button.ButtonContainer.Style["overflow"] = "hidden";
                        button.ButtonContainer.Style["font-size"] = "0px";
                        button.ButtonContainer.Style["padding-top"] = "5px";
                        button.ButtonContainer.Style["padding-left"] = "4px";
                        button.Button.Style["font-size"] = "12px";
                    }
                }
                // The end strip is sized by EndHeight, and a custom TitleBackImage also replaces
                // its default EndBg.gif. _end is created in CreateControlHierarchy, so the child
                // controls must exist before this runs.
                if (this.ShowEnd) {
                    this._end.Visible = true;
                    this._end.Style["background-position"] = "left top";
                    this._end.Width = this.Width;
                    this._end.Height = this.EndHeight;
                    if (string.IsNullOrEmpty(this.TitleBackImage)) {
                        this._end.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("EndBg.gif")) + ")";
                    } else {
                        this._end.Style["background-image"] = "url(" + this.ResolveClientUrl(this.TitleBackImage) + ")";
                    }
                } else {
                    this._end.Visible = false;
                }
            }
            // Rendering outside a form with runat=server throws here; the __doPostBack links post
            // that form.
            if (this.Page != null) {
                this.Page.VerifyRenderingInServerForm(this);
            }
            base.Render(writer);
        }

        [Browsable(true)]
        public event CenterLeftMenuCommandEventHandler Command {
            add {
                base.Events.AddHandler(_commandObject, value);
            }
            remove {
                base.Events.RemoveHandler(_commandObject, value);
            }
        }

        /// <summary>
        /// Handlers are kept in the Events list under a static key. Nothing happens when none are
        /// attached.
        /// </summary>
        protected virtual void OnCommand(CenterLeftMenuCommandEventArgs e) {
            CenterLeftMenuCommandEventHandler handler = (CenterLeftMenuCommandEventHandler)base.Events[_commandObject];
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Exposes the end strip panel. It is null until the child controls are created, and each
        /// rebuild puts a new panel here.
        /// </summary>
        [Browsable(false)]
        public Panel End {
            get {
                return this._end;
            }
        }

        /// <summary>
        /// Defaults to true. When false, Render hides the end strip rather than removing it from
        /// the children.
        /// </summary>
        [Browsable(true), Category("Behavior"), SRDescription("Manage_CenterLeftMenu_ShowEnd", typeof(Resources)), Bindable(true), DefaultValue(true)]
        public bool ShowEnd {
            get {
                object obj = this.ViewState["ShowEnd"];
                if (obj == null) {
                    return true;
                }
                return (bool)obj;
            }
            set {
                this.ViewState["ShowEnd"] = value;
            }
        }

        /// <summary>
        /// Titles are added to Controls in collection order, followed by the end strip and the two
        /// hidden inputs. Each rebuild creates a new end Panel, while the hidden inputs are the
        /// same instances every time, with a fixed ID and Name. The LiteralAssemblyInfo call is
        /// skipped in design mode.
        /// </summary>
        protected virtual void CreateControlHierarchy() {
            if (!base.DesignMode) {
                BrisaVik.SDK.Web.Reflection.Expand.LiteralAssemblyInfo(this);
            }
            foreach (CenterLeftMenuTitle title in this.Titles) {
                this.Controls.Add(title);
            }
            this._end = new Panel();
            this.Controls.Add(this._end);
            this.Controls.Add(this._currentExpanded);
            this._currentExpanded.ID = "CurrentExpanded";
            this._currentExpanded.Name = "CurrentExpanded";
            this.Controls.Add(this._currentSelected);
            this._currentSelected.ID = "CurrentSelected";
            this._currentSelected.Name = "CurrentSelected";
        }

        /// <summary>
        /// Raised only from a title click. Handlers get the title, its new and previous expanded
        /// state, and its command values.
        /// </summary>
        protected virtual void OnAction(CenterLeftMenuActionEventArgs e) {
            CenterLeftMenuActionEventHandler handler = (CenterLeftMenuActionEventHandler)base.Events[_actionObject];
            if (handler != null) {
                handler(this, e);
            }
        }

        [Browsable(true)]
        public event CenterLeftMenuActionEventHandler Action {
            add {
                base.Events.AddHandler(_actionObject, value);
            }
            remove {
                base.Events.RemoveHandler(_actionObject, value);
            }
        }

        /// <summary>
        /// Binding runs only when the data is non-null and DataSourceID is set. A DataSource object
        /// with no DataSourceID leaves Titles as they are. Otherwise, Titles is cleared and rebuilt
        /// from two levels of rows.
        /// </summary>
        protected override void PerformDataBinding(IEnumerable data) {
            if ((data != null) && !string.IsNullOrEmpty(this.DataSourceID)) {
                this.Titles.Clear();
                string textField = this.DataTextField;
                string argumentField = this.DataCommandArgumentField;
                string nameField = this.DataCommandNameField;
                string toolTipField = this.DataToolTipField;
                // The parent and primary key columns are cast to int, so their values must be
                // boxed ints.
                string parentField = this.DataParentField;
                string primaryKeyField = this.DataPrimaryKeyField;
                int parentKey = 0;
                int primaryKey = 0;
                foreach (object item in data) {
                    // Rows are skipped when no parent field is set. Rows whose parent is 0 become
                    // titles. For each title, the whole sequence is enumerated again, and each row
                    // whose parent equals the title's primary key becomes one of its buttons.
                    // Example rows as (key, parent, text): (1, 0, Home), (2, 1, A), (3, 0, Tools),
                    // (4, 3, B) give Home with A and Tools with B. Rows nested below a button are
                    // not shown, and the data must allow being enumerated more than once.
                    if (!string.IsNullOrEmpty(parentField)) {
                        parentKey = (int)DataBinder.GetPropertyValue(item, parentField);
                        if (parentKey == 0) {
                            if (!string.IsNullOrEmpty(primaryKeyField)) {
                                primaryKey = (int)DataBinder.GetPropertyValue(item, primaryKeyField);
                            }
                            CenterLeftMenuTitle title = new CenterLeftMenuTitle();
                            // Each mapping is optional, and an empty field name leaves that
                            // property unset. With a null format, GetPropertyValue returns the
                            // value as a string, and a null value gives an empty string.
                            if (!string.IsNullOrEmpty(textField)) {
                                title.Text = DataBinder.GetPropertyValue(item, textField, null);
                            }
                            if (!string.IsNullOrEmpty(argumentField)) {
                                title.CommandArgument = DataBinder.GetPropertyValue(item, argumentField, null);
                            }
                            if (!string.IsNullOrEmpty(nameField)) {
                                title.CommandName = DataBinder.GetPropertyValue(item, nameField, null);
                            }
                            if (!string.IsNullOrEmpty(toolTipField)) {
                                title.ToolTip = DataBinder.GetPropertyValue(item, toolTipField, null);
                            }
                            this.Titles.Add(title);
                            foreach (object subitem in data) {
                                parentKey = (int)DataBinder.GetPropertyValue(subitem, parentField);
                                if (parentKey == primaryKey) {
                                    CenterLeftMenuButton button = new CenterLeftMenuButton();
                                    if (!string.IsNullOrEmpty(textField)) {
                                        button.Text = DataBinder.GetPropertyValue(subitem, textField, null);
                                    }
                                    if (!string.IsNullOrEmpty(argumentField)) {
                                        button.CommandArgument = DataBinder.GetPropertyValue(subitem, argumentField, null);
                                    }
                                    if (!string.IsNullOrEmpty(nameField)) {
                                        button.CommandName = DataBinder.GetPropertyValue(subitem, nameField, null);
                                    }
                                    if (!string.IsNullOrEmpty(toolTipField)) {
                                        button.ToolTip = DataBinder.GetPropertyValue(subitem, toolTipField, null);
                                    }
                                    title.Buttons.Add(button);
                                }
                            }
                        }
                    }
                }
                // The new Titles are turned into child controls at once by making
                // CreateChildControls run again.
                base.ChildControlsCreated = false;
                this.EnsureChildControls();
            }
        }

        [DefaultValue(""), TypeConverter(typeof(DataFieldConverter)), Browsable(true), Category("Data"), SRDescription("Manage_CenterLeftMenu_DataCommandNameField", typeof(Resources)), Bindable(false), Themeable(false)]
        public virtual string DataCommandNameField {
            get {
                object obj = this.ViewState["DataCommandNameField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataCommandNameField"] = value;
            }
        }

        [Category("Data"), Themeable(false), Bindable(false), DefaultValue(""), Browsable(true), TypeConverter(typeof(DataFieldConverter)), SRDescription("Manage_CenterLeftMenu_DataCommandArgumentField", typeof(Resources))]
        public virtual string DataCommandArgumentField {
            get {
                object obj = this.ViewState["DataCommandArgumentField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataCommandArgumentField"] = value;
            }
        }

        [DefaultValue(""), Bindable(false), Browsable(true), Themeable(false), SRDescription("Manage_CenterLeftMenu_DataTextField", typeof(Resources)), Category("Data"), TypeConverter(typeof(DataFieldConverter))]
        public virtual string DataTextField {
            get {
                object obj = this.ViewState["DataTextField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataTextField"] = value;
            }
        }

        [TypeConverter(typeof(DataFieldConverter)), Category("Data"), Bindable(false), Browsable(true), Themeable(false), SRDescription("Manage_CenterLeftMenu_DataToolTipField", typeof(Resources)), DefaultValue("")]
        public virtual string DataToolTipField {
            get {
                object obj = this.ViewState["DataToolTipField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataToolTipField"] = value;
            }
        }

        [DefaultValue(""), Themeable(false), Browsable(true), SRDescription("Manage_CenterLeftMenu_DataParentField", typeof(Resources)), Bindable(false), Category("Data"), TypeConverter(typeof(DataFieldConverter))]
        public virtual string DataParentField {
            get {
                object obj = this.ViewState["DataParentField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataParentField"] = value;
            }
        }

        [Bindable(false), SRDescription("Manage_CenterLeftMenu_DataPrimaryKeyField", typeof(Resources)), Themeable(false), Category("Data"), DefaultValue(""), Browsable(true), TypeConverter(typeof(DataFieldConverter))]
        public string DataPrimaryKeyField {
            get {
                object obj = this.ViewState["DataPrimaryKeyField"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["DataPrimaryKeyField"] = value;
            }
        }

        /// <summary>
        /// Clearing DataSourceID also clears DataMember and every field mapping, so a later data
        /// source starts with no mappings. A change made after initialization goes through
        /// OnDataPropertyChanged, which marks the control for a rebind.
        /// </summary>
        [Bindable(false), Browsable(true), SRDescription("Manage_CenterLeftMenu_DataSourceID", typeof(Resources)), TypeConverter(typeof(DataSourceIDConverter)), RefreshProperties(RefreshProperties.Repaint), DefaultValue(""), IDReferenceProperty(typeof(DataSourceControl))]
        public override string DataSourceID {
            get {
                return base.DataSourceID;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    this.DataTextField = string.Empty;
                    this.DataCommandArgumentField = string.Empty;
                    this.DataCommandNameField = string.Empty;
                    this.DataMember = string.Empty;
                    this.DataPrimaryKeyField = string.Empty;
                    this.DataParentField = string.Empty;
                    this.DataToolTipField = string.Empty;
                }
                if (base.DataSourceID != value) {
                    base.DataSourceID = value;
                    if (base.Initialized) {
                        this.OnDataPropertyChanged();
                    }
                }
            }
        }

        [Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public override object DataSource {
            get {
                return base.DataSource;
            }
            set {
                // Compared by reference, so assigning the same object again does not trigger a
                // rebind.
                if (base.DataSource != value) {
                    base.DataSource = value;
                    if (base.Initialized) {
                        this.OnDataPropertyChanged();
                    }
                }
            }
        }

        [TypeConverter(typeof(DataMemberConverter)), Bindable(false), Browsable(true), DefaultValue(""), SRDescription("Manage_CenterLeftMenu_DataMember", typeof(Resources)), RefreshProperties(RefreshProperties.All)]
        public override string DataMember {
            get {
                return base.DataMember;
            }
            set {
                if (base.DataMember != value) {
                    base.DataMember = value;
                    if (base.Initialized) {
                        this.OnDataPropertyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Height of the end strip, 6px when unset.
        /// </summary>
        [Browsable(true), Bindable(true), DefaultValue(typeof(Unit), "6px"), SRDescription("Manage_CenterLeftMenu_EndHeight", typeof(Resources)), Category("Layout")]
        public Unit EndHeight {
            get {
                object obj = this.ViewState["EndHeight"];
                if (obj == null) {
                    return Unit.Pixel(6);
                }
                return (Unit)obj;
            }
            set {
                this.ViewState["EndHeight"] = value;
            }
        }

        /// <summary>
        /// Looked up through the parent's FindControl, both in OnInit and when a button is clicked.
        /// </summary>
        [DefaultValue(""), Category("Behavior"), Bindable(true), Browsable(true), SRDescription("Manage_CenterLeftMenu_AutomaticLoadControlID", typeof(Resources)), TypeConverter(typeof(ControlIDConverter))]
        public string AutomaticLoadControlID {
            get {
                object obj = this.ViewState["AutomaticLoadControlID"];
                if (obj == null) {
                    return string.Empty;
                }
                return (string)obj;
            }
            set {
                this.ViewState["AutomaticLoadControlID"] = value;
            }
        }

        /// <summary>
        /// Works only together with AutomaticLoadControlID. It also decides whether
        /// IAsyncIDsExtender.IDs lists any buttons.
        /// </summary>
        [Category("Behavior"), Browsable(true), Bindable(true), SRDescription("Manage_CenterLeftMenu_AutomaticLoadControl", typeof(Resources)), DefaultValue(false)]
        public bool AutomaticLoadControl {
            get {
                object obj = this.ViewState["AutomaticLoadControl"];
                if (obj == null) {
                    return false;
                }
                return (bool)obj;
            }
            set {
                this.ViewState["AutomaticLoadControl"] = value;
            }
        }

        /// <summary>
        /// Empty by default, which turns the title truncation in Render off. A set value becomes
        /// the CSS width of each title's text container.
        /// </summary>
        [Category("Layout"), Bindable(true), Browsable(true), DefaultValue(typeof(Unit), ""), SRDescription("Manage_CenterLeftMenu_TitleTextWidth", typeof(Resources))]
        public virtual Unit TitleTextWidth {
            get {
                object obj = this.ViewState["TitleTextWidth"];
                if (obj == null) {
                    return Unit.Empty;
                }
                return (Unit)obj;
            }
            set {
                this.ViewState["TitleTextWidth"] = value;
            }
        }

        /// <summary>
        /// Added as children with fixed IDs. The same instances are reused whenever the child
        /// controls are rebuilt.
        /// </summary>
        private HtmlInputHidden _currentExpanded = new HtmlInputHidden();
        private HtmlInputHidden _currentSelected = new HtmlInputHidden();
        /// <summary>
        /// Static keys for the Events list, shared by all instances and used by the Command and
        /// Action accessors and their On methods.
        /// </summary>
        private static readonly object _commandObject = new object();
        private static readonly object _actionObject = new object();
        /// <summary>
        /// Assigned in CreateControlHierarchy, then sized, styled or hidden in Render.
        /// </summary>
        private Panel _end;
        /// <summary>
        /// Null until Titles is first read. TrackViewState and SaveViewState check this field
        /// rather than the property, so they never create the collection themselves.
        /// </summary>
        private LeftMenuTitleCollection _titles;
        /// <summary>
        /// Lists the client IDs of the links of buttons whose Ascx ends in .ascx, and only when
        /// AutomaticLoadControl is on; otherwise the list is empty. RaisePostBackEvent uses a
        /// similar test, together with AutomaticLoadControlID, to decide whether a click swaps the
        /// target's user control.
        /// </summary>
        List<string> IAsyncIDsExtender.IDs {
            get {
                List<string> ids = new List<string>();
                if (this.AutomaticLoadControl) {
                    foreach (CenterLeftMenuTitle title in this.Titles) {
                        foreach (CenterLeftMenuButton button in title.Buttons) {
                            string ascx = button.Ascx;
                            if (((ascx != string.Empty) && ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))) {
                                ids.Add(button.Button.ClientID);
                            }
                        }
                    }
                }
                return ids;
            }
        }
    }
}
