/*
 * Renders a fixed-height header bar as one table row inside a div: a logo cell filled from a
 * template, one cell per HeadItem, and a logout cell filled from a template. Items come from
 * markup through AddParsedSubObject or from a data source through PerformDataBinding, and the
 * Items collection keeps its own view state next to the control's. CreateControlHierarchy builds
 * the table and keeps references to its parts, and Render later styles those parts, so the styles
 * are applied on every request and are never stored in view state. Commands that bubble up from
 * the items are handled here: "HeadLogout" raises Logout, then may clear a session entry and
 * redirect. Any other command may load the clicked item's .ascx into another control, and then
 * raises Expansion.
 */
namespace BrisaVik.SDK.Web.Controls.Manage
{
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using BrisaVik.SDK.Web.Controls;
    using BrisaVik.SDK.Web.Controls.Properties;
    using BrisaVik.SDK.Web.Reflection;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// The toolbox markup writes height 48px and width 100%, the same values the Height and Width
    /// getters below return.
    /// </summary>
    [ToolboxData("<{0}:Head runat=server height=48px width=100%></{0}:Head>"), ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom), SRDescription("Manage_Head", typeof(Resources)), Designer(typeof(HeadDesigner))]
    public class Head : DataBoundControl, INamingContainer, ICompositeControlDesignerAccessor, IAsyncIDsExtender
    {
        /// <summary>
        /// Set from the item count each time the hierarchy is built, so it can lag behind Items
        /// until the next rebuild.
        /// </summary>
        private bool _hasItem;
        /// <summary>
        /// Keys into base.Events for the two events. Only the identity of these objects matters,
        /// and being static, every instance uses the same two keys.
        /// </summary>
        private static readonly object _logoutObject = new object();
        private static readonly object _expansionObject = new object();
        /// <summary>
        /// One entry per item cell in the order they were built. Render walks this list, so it is
        /// null until CreateControlHierarchy has run.
        /// </summary>
        private List<TableCell> _itemCells;
        /// <summary>
        /// These references are filled by CreateControlHierarchy and styled in Render, so the
        /// hierarchy must exist before rendering.
        /// </summary>
        private Table _table;
        private TableRow _row;
        private TemplateTableCellOwner _logoCell;
        private TemplateTableCellOwner _logoutCell;
        /// <summary>
        /// Created on first use by the Items getter, so it stays null while nothing has touched
        /// Items.
        /// </summary>
        private HeadItemCollection _items;
        /// <summary>
        /// Templates live only in these fields and not in view state, so they must be supplied
        /// again on every request, as markup does. When one is null, a default template is used
        /// instead.
        /// </summary>
        private ITemplate _logoTemplate;
        private ITemplate _logoutTemplate;
        private string dataUrls = string.Empty;
        private string dataTexts = string.Empty;
        private string dataImages = string.Empty;

        /// <summary>
        /// Raised for every bubbled command whose name is not "HeadLogout", after any automatic
        /// .ascx load.
        /// </summary>
        [Category("Behavior"), SRDescription("Manage_Head_Expansion", typeof(Resources)), Browsable(true)]
        public event CommandEventHandler Expansion
        {
            add
            {
                base.Events.AddHandler(_expansionObject, value);
            }
            remove
            {
                base.Events.RemoveHandler(_expansionObject, value);
            }
        }

        /// <summary>
        /// Raised before the session entry is removed and before any redirect, so handlers still
        /// see the session as it was.
        /// </summary>
        [SRDescription("Manage_Head_Logout", typeof(Resources)), Category("Behavior"), Browsable(true)]
        public event CommandEventHandler Logout
        {
            add
            {
                base.Events.AddHandler(_logoutObject, value);
            }
            remove
            {
                base.Events.RemoveHandler(_logoutObject, value);
            }
        }

        /// <summary>
        /// Only HeadItem children are kept. The base method is not called, so literal text and any
        /// other parsed controls inside the tag are dropped.
        /// </summary>
        protected override void AddParsedSubObject(object obj)
        {
            if (obj is HeadItem)
            {
                this.Items.Add((HeadItem)obj);
            }
        }

        /// <summary>
        /// The old children are cleared first so a rebuild does not add a second table. Child view
        /// state is cleared afterwards so state saved for the previous children is not loaded into
        /// the newly built ones.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            this.CreateControlHierarchy();
            this.ClearChildViewState();
        }

        /// <summary>
        /// Fixed IDs such as "Table", "Row", "LogoCell", "ItemCell0"… and "LogoutCell", inside this
        /// naming container, give the same client IDs on every request. For example, three items
        /// produce ItemCell0, ItemCell1 and ItemCell2.
        /// </summary>
        protected virtual void CreateControlHierarchy()
        {
            if (!this.DesignMode)
            {
                BrisaVik.SDK.Web.Reflection.Expand.LiteralAssemblyInfo(this);
            }
            this._table = new Table();
            this._table.ID = "Table";
            // Taken from the collection as it stands now. Items added later leave this false until
            // the next rebuild.
            this._hasItem = this.Items.Count > 0;
            this._row = new TableRow();
            this._row.ID = "Row";
            this._table.Rows.Add(this._row);
            this._logoCell = new TemplateTableCellOwner();
            this._logoCell.ID = "LogoCell";
            this._row.Cells.Add(this._logoCell);
            // With no LogoTemplate, an empty default template is used, so the logo cell still
            // exists and keeps its width and background.
            ITemplate logoTemplate = this._logoTemplate;
            if (logoTemplate == null)
            {
                logoTemplate = new DefaultEmptyTemplate();
            }
            logoTemplate.InstantiateIn(this._logoCell);
            this._itemCells = new List<TableCell>();
            int index = 0;
            foreach (HeadItem item in this.Items)
            {
                TableCell cell = new TableCell
                {
                    ID = "ItemCell" + index.ToString()
                };
                this._itemCells.Add(cell);
                // The HeadItem object from Items is itself the control placed in the cell. A
                // rebuild moves the same objects into the new cells instead of making copies.
                cell.Controls.Add(item);
                this._row.Cells.Add(cell);
                index++;
            }
            this._logoutCell = new TemplateTableCellOwner(this);
            this._logoutCell.ID = "LogoutCell";
            this._row.Cells.Add(this._logoutCell);
            // With no LogoutTemplate, HeadLogoutDefaultTemplate fills the logout cell instead.
            ITemplate logoutTemplate = this._logoutTemplate;
            if (logoutTemplate == null)
            {
                logoutTemplate = new HeadLogoutDefaultTemplate();
            }
            logoutTemplate.InstantiateIn(this._logoutCell);
            // The table joins the control tree before the template cells are bound, so binding
            // expressions inside the templates run with the cells already in place.
            this.Controls.Add(this._table);
            // Only the two template cells are data-bound. Item cells are not bound here.
            this._logoCell.DataBind();
            this._logoutCell.DataBind();
        }

        protected virtual void OnExpansion(CommandEventArgs e)
        {
            // The handler is looked up by key in the shared event list. When no handler is
            // attached, nothing happens.
            CommandEventHandler handler = base.Events[_expansionObject] as CommandEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnLogout(CommandEventArgs e)
        {
            CommandEventHandler handler = base.Events[_logoutObject] as CommandEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Every CommandEventArgs is consumed here and returns true, so no command from the items
        /// bubbles past this control. Other event arguments go to the base handling.
        /// </summary>
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            if (args is CommandEventArgs)
            {
                CommandEventArgs e = (CommandEventArgs) args;
                // The comparison is exact and case-sensitive. Any other command name, including
                // "headlogout", takes the expansion path below.
                if (e.CommandName == "HeadLogout")
                {
                    this.OnLogout(e);
                    // Session cleanup needs LogoutSessionName, and the redirect also needs
                    // LogoutUrl. For example, a LogoutUrl without a session name only raises
                    // Logout and does not redirect.
                    if (this.LogoutSessionName != string.Empty)
                    {
                        base.Page.Session.Remove(this.LogoutSessionName);
                        if (this.LogoutUrl != string.Empty)
                        {
                            // Passing true ends the response, so the return below is not reached
                            // after a redirect.
                            base.Page.Response.Redirect(this.LogoutUrl, true);
                        }
                    }
                    return true;
                }
                // The command source must be a Control for this cast to work. The .ascx path comes
                // from the source's parent, which is the item that holds the clicked control.
                IAutomaticLoadControl parent = ((Control) source).Parent as IAutomaticLoadControl;
                // All five checks must pass. For example, with AutomaticLoadControl true,
                // AutomaticLoadControlID "Content" and an item Ascx of "Orders.ASCX", the load
                // runs because the suffix test ignores case. An Ascx of "page.aspx" skips it.
                if ((parent != null) && (this.AutomaticLoadControlID != string.Empty) && this.AutomaticLoadControl && (parent.Ascx != string.Empty) && parent.Ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The ID is looked up from this control's parent, so the target must be
                    // reachable there, for example as a sibling in the same naming container.
                    Control target = this.Parent.FindControl(this.AutomaticLoadControlID);
                    // A target that does not implement IUpdateAscx, or that is not found, is
                    // skipped without an error. Expansion is still raised below.
                    if (target is IUpdateAscx)
                    {
                        ((IUpdateAscx) target).UpdateAscx(parent.Ascx);
                        // The data item is sent only in an async postback; a page without a
                        // ScriptManager, or a full postback, swaps without it.
                        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
                        if ((scriptManager != null) && scriptManager.IsInAsyncPostBack)
                        {
                            scriptManager.RegisterDataItem(this, "UpdateComplete");
                        }
                    }
                }
                // Raised whether or not an .ascx was loaded, and after the load when one happened.
                this.OnExpansion(e);
                return true;
            }
            return base.OnBubbleEvent(source, args);
        }

        protected override void OnInit(EventArgs e)
        {
            // Registration is done during Init, before the base initialization runs.
            this.Page.RegisterRequiresControlState(this);
            base.OnInit(e);
        }

        /// <summary>
        /// Null data leaves Items unchanged. Otherwise Items is emptied and rebuilt from the data,
        /// which also replaces any items declared in markup.
        /// </summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            if (data != null)
            {
                int itemCount = 0;
                this.Items.Clear();
                // The field names are read once, so each row in the loop does not go back to view
                // state.
                string dataTextField = this.DataTextField;
                string dataCommandArgumentField = this.DataCommandArgumentField;
                string dataCommandNameField = this.DataCommandNameField;
                string dataToolTipField = this.DataToolTipField;
                int dataCellCount = this.DataCellCount;
                foreach (object dataItem in data)
                {
                    // A DataCellCount of zero means no limit. For example, 12 rows with the
                    // default of 8 give 8 items, while 12 rows with 0 give all 12. The setter
                    // never stores a negative value.
                    if ((dataCellCount > 0) && (itemCount >= dataCellCount))
                    {
                        break;
                    }
                    HeadItem item = new HeadItem();
                    // An empty field name leaves that item property at its default rather than
                    // reading from the row.
                    if (!string.IsNullOrEmpty(dataTextField))
                    {
                        // Passing a null format returns the property value converted to a string.
                        item.Text = DataBinder.GetPropertyValue(dataItem, dataTextField, null);
                    }
                    if (!string.IsNullOrEmpty(dataCommandArgumentField))
                    {
                        item.CommandArgument = DataBinder.GetPropertyValue(dataItem, dataCommandArgumentField, null);
                    }
                    if (!string.IsNullOrEmpty(dataCommandNameField))
                    {
                        item.CommandName = DataBinder.GetPropertyValue(dataItem, dataCommandNameField, null);
                    }
                    if (!string.IsNullOrEmpty(dataToolTipField))
                    {
                        item.ToolTip = DataBinder.GetPropertyValue(dataItem, dataToolTipField, null);
                    }
                    this.Items.Add(item);
                    itemCount++;
                }
                // The hierarchy is marked stale and rebuilt at once, so the new items get cells
                // before rendering.
                this.ChildControlsCreated = false;
                this.EnsureChildControls();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // In the designer, only the base rendering runs, and none of the runtime styling below
            // is applied.
            if (this.DesignMode)
            {
                base.Render(writer);
            }
            else
            {
                if (this.Page != null)
                {
                    // Throws unless the control sits inside a server-side form, which the link
                    // buttons in the items need for postback.
                    this.Page.VerifyRenderingInServerForm(this);
                }
                // With no MinWidth, the table takes Width, which is always 100%.
                if (this.MinWidth.IsEmpty)
                {
                    this._table.Width = this.Width;
                }
                else
                {
                    // min-width is always written when MinWidth is set. IE 6 and IE 7 also get a
                    // CSS expression for width. For example, with MinWidth 960px, IE 6 gets
                    // "expression(document.documentElement.clientWidth < 960 ? '960px' : '100%')".
                    this._table.Style["min-width"] = this.MinWidth.ToString();
                    // For IE with a major version below 6, none of the branches match, so the
                    // table gets only min-width and no width.
                    if (this.Page.Request.Browser.IsBrowser("IE"))
                    {
                        if (this.Page.Request.Browser.MajorVersion == 6)
                        {
                            this._table.Style["width"] = "expression(document.documentElement.clientWidth < " + this.MinWidth.Value.ToString() + " ? '" + this.MinWidth.ToString() + "' : '100%')";
                        }
                        else if (this.Page.Request.Browser.MajorVersion == 7)
                        {
                            // IE 7 uses the same expression but measures document.body.clientWidth
                            // instead of document.documentElement.clientWidth.
                            this._table.Style["width"] = "expression(document.body.clientWidth < " + this.MinWidth.Value.ToString() + " ? '" + this.MinWidth.ToString() + "' : '100%')";
                        }
                        else if (this.Page.Request.Browser.MajorVersion >= 8)
                        {
                            this._table.Width = this.Width;
                        }
                    }
                    else if (this.Page.Request.Browser.IsBrowser("Safari"))
                    {
                        this._table.Width = this.Width;
                    }
                    else
                    {
                        this._table.Width = this.Width;
                    }
                }
                // Cell padding and spacing are zeroed so the background images of neighbouring
                // cells meet. The border width is assigned again a few lines down from the
                // control's own BorderWidth, and that later value is the one rendered.
                this._table.CellPadding = 0;
                this._table.CellSpacing = 0;
                this._table.BorderWidth = Unit.Pixel(0);
                this._table.BackColor = base.BackColor;
                this._table.BorderColor = base.BorderColor;
                this._table.BorderStyle = base.BorderStyle;
                this._table.BorderWidth = base.BorderWidth;
                this._table.Height = this.Height;
                // Fixed table layout makes the cell widths set below hold whatever the cells
                // contain.
                this._table.Style["table-layout"] = "fixed";
                this._table.Style["background-repeat"] = "repeat-x";
                // Each background follows the same rule. An empty image property falls back to an
                // embedded image through GetWebResourceUrl, and otherwise the given URL is
                // resolved against this control.
                if (string.IsNullOrEmpty(this.BackImage))
                {
                    this._table.Style["background-image"] = "url(" + base.ResolveClientUrl(this.GetWebResourceUrl("bg.gif")) + ")";
                }
                else
                {
                    this._table.Style["background-image"] = "url(" + base.ResolveClientUrl(this.BackImage) + ")";
                }
                this._row.Height = this.Height;
                this._logoCell.Height = this.Height;
                // The logo cell is 188 pixels wide (0xbc) and clips what does not fit.
                this._logoCell.Width = Unit.Pixel(0xbc);
                this._logoCell.Style["overflow"] = "hidden";
                this._logoCell.Style["background-repeat"] = "no-repeat";
                this._logoCell.Style["text-align"] = "left";
                if (string.IsNullOrEmpty(this.LogoBackImage))
                {
                    this._logoCell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.GetWebResourceUrl("logobg.gif")) + ")";
                }
                else
                {
                    this._logoCell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.LogoBackImage) + ")";
                }
                // Item cells get the same height and ItemWidth as the items inside them. The
                // default ItemWidth is 68 pixels.
                foreach (TableCell cell in this._itemCells)
                {
                    cell.Height = this.Height;
                    cell.Width = this.ItemWidth;
                    cell.Style["text-align"] = "left";
                    cell.Style["overflow"] = "hidden";
                    cell.Style["background-repeat"] = "repeat-x";
                    cell.Style["background-position"] = "left top";
                    if (string.IsNullOrEmpty(this.ItemBackImage))
                    {
                        cell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.GetWebResourceUrl("itembg.gif")) + ")";
                    }
                    else
                    {
                        cell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.ItemBackImage) + ")";
                    }
                }
                // Items are restyled on every render. Turning off CausesValidation means clicking
                // an item never triggers page validation.
                foreach (HeadItem item in this.Items)
                {
                    item.LinkButton.CausesValidation = false;
                    // The item's top panel is set to ItemPaddingTop, 22 pixels by default, which
                    // pushes the item's content down inside the 48-pixel row.
                    item.TopPanel.Height = this.ItemPaddingTop;
                    item.Height = this.Height;
                    item.Width = this.ItemWidth;
                    item.Style["text-align"] = "center";
                    item.Style["overflow"] = "hidden";
                    item.Style["background-repeat"] = "no-repeat";
                    item.Style["background-position"] = "left top";
                    if (string.IsNullOrEmpty(this.SecludeBackImage))
                    {
                        item.Style["background-image"] = "url(" + base.ResolveClientUrl(this.GetWebResourceUrl("seclude.gif")) + ")";
                    }
                    else
                    {
                        item.Style["background-image"] = "url(" + base.ResolveClientUrl(this.SecludeBackImage) + ")";
                    }
                }
                this._logoutCell.Height = this.Height;
                // Auto width leaves the logout cell with whatever width the fixed-width cells do
                // not use.
                this._logoutCell.Style["width"] = "auto";
                this._logoutCell.Style["background-repeat"] = "no-repeat";
                this._logoutCell.Style["background-position"] = "left top";
                this._logoutCell.Style["vertical-align"] = "middle";
                this._logoutCell.Style["text-align"] = "right";
                this._logoutCell.Style["padding-right"] = "8px";
                this._logoutCell.Style["padding-left"] = "8px";
                this._logoutCell.Style["overflow"] = "hidden";
                // The logout cell uses the same SecludeBackImage as the items, falling back to the
                // same embedded image when it is empty.
                if (string.IsNullOrEmpty(this.SecludeBackImage))
                {
                    this._logoutCell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.GetWebResourceUrl("seclude.gif")) + ")";
                }
                else
                {
                    this._logoutCell.Style["background-image"] = "url(" + base.ResolveClientUrl(this.SecludeBackImage) + ")";
                }
                base.Render(writer);
            }
        }

        /// <summary>
        /// Lets the designer force a rebuild after a change, using the same stale-then-ensure order
        /// as data binding.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls()
        {
            this.ChildControlsCreated = false;
            this.EnsureChildControls();
        }

        /// <summary>
        /// Expects the two-element array that SaveViewState produces: the base state first, then
        /// the Items state. A null savedState still passes null to the base, and any other array
        /// length throws.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            object baseState = null;
            object[] states = null;
            if (savedState != null)
            {
                states = (object[]) savedState;
                if (states.Length != 2)
                {
                    throw new ArgumentException("Invalid view state");
                }
                baseState = states[0];
            }
            base.LoadViewState(baseState);
            // Items state is loaded only when some was saved. Reading Items here creates the
            // collection if needed.
            if ((states != null) && (states[1] != null))
            {
                ((IStateManager) this.Items).LoadViewState(states[1]);
            }
        }

        protected override object SaveViewState()
        {
            object[] states = new object[] { base.SaveViewState(), null };
            // Item state is saved even when the list is empty, so removed items stay removed.
            // When neither part has state, null is returned and nothing is stored.
            if (this._items != null)
            {
                states[1] = ((IStateManager) this._items).SaveViewState();
            }
            if ((states[0] == null) && (states[1] == null))
            {
                return null;
            }
            return states;
        }

        /// <summary>
        /// Starts tracking for the items when they already exist. A collection created later starts
        /// tracking in the Items getter instead.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            if (this._items != null)
            {
                ((IStateManager) this._items).TrackViewState();
            }
        }

        [DefaultValue(false), Category("Behavior"), SRDescription("Manage_Head_AutomaticLoadControl", typeof(Resources)), Browsable(true), Bindable(true)]
        public bool AutomaticLoadControl
        {
            // A null value means the property was never set, so the default of false applies. The
            // other view-state properties follow the same rule with their own defaults.
            get
            {
                object obj = this.ViewState["AutomaticLoadControl"];
                if (obj == null)
                {
                    return false;
                }
                return (bool) obj;
            }
            set
            {
                this.ViewState["AutomaticLoadControl"] = value;
            }
        }

        [Category("Behavior"), Bindable(true), SRDescription("Manage_Head_AutomaticLoadControlID", typeof(Resources)), Browsable(true), DefaultValue(""), TypeConverter(typeof(ControlIDConverter))]
        public string AutomaticLoadControlID
        {
            // The ID is resolved against this control's Parent when a command bubbles up. It is
            // used only when AutomaticLoadControl is true.
            get
            {
                object obj = this.ViewState["AutomaticLoadControlID"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["AutomaticLoadControlID"] = value;
            }
        }

        [Category("Appearance"), Bindable(true), DefaultValue(""), Browsable(true), SRDescription("Manage_Head_BackImage", typeof(Resources)), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public string BackImage
        {
            get
            {
                object obj = this.ViewState["BackImage"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["BackImage"] = value;
            }
        }

        [DefaultValue(""), Category("Data"), Bindable(false), Browsable(true), TypeConverter(typeof(DataFieldConverter)), SRDescription("Manage_Head_DataCommandArgumentField", typeof(Resources)), Themeable(false)]
        public virtual string DataCommandArgumentField
        {
            get
            {
                object obj = this.ViewState["DataCommandArgumentField"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["DataCommandArgumentField"] = value;
            }
        }

        [DefaultValue(8), SRDescription("Manage_Head_DataCellCount", typeof(Resources)), Themeable(false), Category("Data"), Bindable(false), Browsable(true)]
        public virtual int DataCellCount
        {
            // A stored value of zero is allowed and means PerformDataBinding adds every row.
            get
            {
                object obj = this.ViewState["DataCellCount"];
                if (obj == null)
                {
                    return 8;
                }
                return (int) obj;
            }
            set
            {
                // A negative value is replaced by the default of 8 rather than rejected.
                if (value < 0)
                {
                    value = 8;
                }
                this.ViewState["DataCellCount"] = value;
            }
        }

        [Category("Data"), DefaultValue(""), Themeable(false), SRDescription("Manage_Head_DataCommandNameField", typeof(Resources)), Browsable(true), TypeConverter(typeof(DataFieldConverter)), Bindable(false)]
        public virtual string DataCommandNameField
        {
            get
            {
                object obj = this.ViewState["DataCommandNameField"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["DataCommandNameField"] = value;
            }
        }

        [DefaultValue(""), Themeable(false), Bindable(false), SRDescription("Manage_Head_DataMember", typeof(Resources)), Browsable(true), Category("Data"), TypeConverter(typeof(DataMemberConverter)), RefreshProperties(RefreshProperties.All)]
        public override string DataMember
        {
            get
            {
                return base.DataMember;
            }
            set
            {
                // The data is marked for rebinding only when the value actually changes and the
                // control has finished initializing. The DataSource and DataSourceID setters use
                // the same rule.
                if (base.DataMember != value)
                {
                    base.DataMember = value;
                    if (base.Initialized)
                    {
                        base.OnDataPropertyChanged();
                    }
                }
            }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string) null)]
        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                if (base.DataSource != value)
                {
                    base.DataSource = value;
                    if (base.Initialized)
                    {
                        base.OnDataPropertyChanged();
                    }
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), Category("Data"), SRDescription("Manage_Head_DataSourceID", typeof(Resources)), DefaultValue(""), Bindable(false), Browsable(true), TypeConverter(typeof(DataSourceIDConverter)), Themeable(false), IDReferenceProperty(typeof(DataSourceControl))]
        public override string DataSourceID
        {
            get
            {
                return base.DataSourceID;
            }
            set
            {
                // Clearing the source also clears the text, command argument, command name and
                // member fields, but not DataToolTipField. The DataMember assignment can itself
                // mark the data for rebinding.
                if (string.IsNullOrEmpty(value))
                {
                    this.DataTextField = string.Empty;
                    this.DataCommandArgumentField = string.Empty;
                    this.DataCommandNameField = string.Empty;
                    this.DataMember = string.Empty;
                }
                if (base.DataSourceID != value)
                {
                    base.DataSourceID = value;
                    if (base.Initialized)
                    {
                        base.OnDataPropertyChanged();
                    }
                }
            }
        }

        [Bindable(false), Browsable(true), TypeConverter(typeof(DataFieldConverter)), DefaultValue(""), Themeable(false), Category("Data"), SRDescription("Manage_Head_DataTextField", typeof(Resources))]
        public virtual string DataTextField
        {
            get
            {
                object obj = this.ViewState["DataTextField"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["DataTextField"] = value;
            }
        }

        [Bindable(false), Browsable(true), TypeConverter(typeof(DataFieldConverter)), DefaultValue(""), Themeable(false), Category("Data"), SRDescription("Manage_Head_DataToolTipField", typeof(Resources))]
        public virtual string DataToolTipField
        {
            get
            {
                object obj = this.ViewState["DataToolTipField"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["DataToolTipField"] = value;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), Category("Behavior"), SRDescription("Manage_Head_Items", typeof(Resources)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(HeadItemCollectionEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
        public HeadItemCollection Items
        {
            get
            {
                // Created on first use. If view state is already being tracked, the new collection
                // starts tracking too, so later changes to it are saved.
                if (this._items == null)
                {
                    this._items = new HeadItemCollection();
                    if (this.IsTrackingViewState)
                    {
                        ((IStateManager) this._items).TrackViewState();
                    }
                }
                return this._items;
            }
        }

        [Category("Layout"), Browsable(true), Bindable(true), DefaultValue(typeof(Unit), "68px"), SRDescription("Manage_Head_ItemWidth", typeof(Resources))]
        public virtual Unit ItemWidth
        {
            get
            {
                object obj = this.ViewState["ItemWidth"];
                if (obj == null)
                {
                    // The default is 68 pixels (0x44), which matches the DefaultValue attribute.
                    return Unit.Pixel(0x44);
                }
                return (Unit) obj;
            }
            set
            {
                this.ViewState["ItemWidth"] = value;
            }
        }

        [Category("Appearance"), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), DefaultValue(""), Bindable(true), Browsable(true), SRDescription("Manage_Head_ItemBackImage", typeof(Resources))]
        public string ItemBackImage
        {
            get
            {
                object obj = this.ViewState["ItemBackImage"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["ItemBackImage"] = value;
            }
        }

        [Category("Layout"), Browsable(true), Bindable(true), DefaultValue(typeof(Unit), "22px"), SRDescription("Manage_Head_ItemPaddingTop", typeof(Resources))]
        public virtual Unit ItemPaddingTop
        {
            get
            {
                object obj = this.ViewState["ItemPaddingTop"];
                if (obj == null)
                {
                    // The default is 22 pixels (0x16), which matches the DefaultValue attribute.
                    return Unit.Pixel(0x16);
                }
                return (Unit) obj;
            }
            set
            {
                this.ViewState["ItemPaddingTop"] = value;
            }
        }

        [TemplateContainer(typeof(Head)), DefaultValue(typeof(ITemplate), (string) null), Browsable(false), Description(""), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate LogoTemplate
        {
            get
            {
                return this._logoTemplate;
            }
            set
            {
                this._logoTemplate = value;
            }
        }

        [Category("Appearance"), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), DefaultValue(""), Bindable(true), Browsable(true), SRDescription("Manage_Head_LogoBackImage", typeof(Resources))]
        public string LogoBackImage
        {
            get
            {
                object obj = this.ViewState["LogoBackImage"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["LogoBackImage"] = value;
            }
        }

        [Category("Behavior"), DefaultValue(""), Browsable(true), Bindable(true), SRDescription("Manage_Head_LogoutSessionName", typeof(Resources))]
        public string LogoutSessionName
        {
            get
            {
                // When this is empty, the logout command neither clears the session nor redirects,
                // even if LogoutUrl is set.
                object obj = this.ViewState["LogoutSessionName"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["LogoutSessionName"] = value;
            }
        }

        [Bindable(true), Browsable(true), Category("Behavior"), SRDescription("Manage_Head_LogoutUrl", typeof(Resources)), DefaultValue(""), Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public string LogoutUrl
        {
            get
            {
                object obj = this.ViewState["LogoutUrl"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["LogoutUrl"] = value;
            }
        }

        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)), Bindable(true), SRDescription("Manage_Head_SecludeBackImage", typeof(Resources)), Category("Appearance"), Browsable(true), DefaultValue("")]
        public string SecludeBackImage
        {
            get
            {
                object obj = this.ViewState["SecludeBackImage"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["SecludeBackImage"] = value;
            }
        }

        [Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true), Category("Layout"), SRDescription("Manage_Head_MinWidth", typeof(Resources))]
        public Unit MinWidth
        {
            // The default is empty, which makes Render give the table the full Width without any
            // min-width.
            get
            {
                object obj = this.ViewState["MinWidth"];
                if (obj == null)
                {
                    return Unit.Empty;
                }
                return (Unit) obj;
            }
            set
            {
                this.ViewState["MinWidth"] = value;
            }
        }

        [SRDescription("Manage_Head_LogoutImageUrl", typeof(Resources)), Category("Appearance"), DefaultValue(""), Bindable(true), Browsable(true), Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public string LogoutImageUrl
        {
            get
            {
                object obj = this.ViewState["LogoutImageUrl"];
                if (obj == null)
                {
                    return string.Empty;
                }
                return (string) obj;
            }
            set
            {
                this.ViewState["LogoutImageUrl"] = value;
            }
        }

        [Browsable(false), DefaultValue(typeof(ITemplate), (string) null), TemplateContainer(typeof(Head)), PersistenceMode(PersistenceMode.InnerProperty), Description("")]
        public ITemplate LogoutTemplate
        {
            get
            {
                return this._logoutTemplate;
            }
            set
            {
                this._logoutTemplate = value;
            }
        }

        [Browsable(false)]
        public bool HasItem
        {
            // Reflects whether Items had any entries when the hierarchy was last built.
            get
            {
                return this._hasItem;
            }
        }

        [Browsable(false)]
        public List<TableCell> ItemCells
        {
            // These accessors expose the parts built by CreateControlHierarchy and return null
            // before it runs.
            get
            {
                return this._itemCells;
            }
        }

        [Browsable(false)]
        public TemplateTableCellOwner LogoutCell
        {
            get
            {
                return this._logoutCell;
            }
        }

        [Browsable(false)]
        public TemplateTableCellOwner LogoCell
        {
            get
            {
                return this._logoCell;
            }
        }

        [Browsable(false)]
        public TableRow Row
        {
            get
            {
                return this._row;
            }
        }

        /// <summary>
        /// The control renders as an outer div that wraps the table.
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

        [Browsable(false)]
        public Table Table
        {
            get
            {
                return this._table;
            }
        }

        /// <summary>
        /// These hide the base Width and Height and always return 100% and 48 pixels. Render reads
        /// them, so the table width and every row and cell height come from here.
        /// </summary>
        [Browsable(false)]
        public Unit Width
        {
            get
            {
                return Unit.Percentage(100d);
            }
        }

        [Browsable(false)]
        public Unit Height
        {
            get
            {
                return Unit.Pixel(48);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no page or no ClientScript. For example, "bg.gif"
        /// maps to the embedded resource "BrisaVik.SDK.Web.Controls.Manage.Head.Images.bg.gif".
        /// </summary>
        public virtual string GetWebResourceUrl(string resourceUrl)
        {
            if (this.Page == null)
            {
                return string.Empty;
            }
            if (this.Page.ClientScript == null)
            {
                return string.Empty;
            }
            return this.Page.ClientScript.GetWebResourceUrl(typeof(Head), "BrisaVik.SDK.Web.Controls.Manage.Head.Images." + resourceUrl);
        }

        /// <summary>
        /// Empty unless AutomaticLoadControl is true. It then holds the client ID of the link
        /// button of each item whose Ascx ends in .ascx, the same test OnBubbleEvent uses before
        /// loading.
        /// </summary>
        List<string> IAsyncIDsExtender.IDs
        {
            get
            {
                List<string> list = new List<string>();
                if (this.AutomaticLoadControl)
                {
                    foreach (HeadItem item in this.Items)
                    {
                        string ascx = item.Ascx;
                        if ((ascx != string.Empty) && ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                        {
                            list.Add(item.LinkButton.ClientID);
                        }
                    }
                }
                return list;
            }
        }
    }
}
