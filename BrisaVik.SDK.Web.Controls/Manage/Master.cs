using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Drawing;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    [Designer(typeof(MasterDesigner))]
    [ToolboxData("<{0}:Master runat=server width=100%></{0}:Master>")]
    [ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
    public class Master : CompositeControl, INamingContainer, ICompositeControlDesignerAccessor, IUpdateAscx, IPostBackDataHandler
    {
        /// <summary>
        /// Keys for the Events handler list, one static object per event. The add/remove accessors
        /// and the matching On... raiser use the same key, so a handler added through one event is
        /// found only by that event's raiser.
        /// </summary>
        private static readonly Object _headExpansionObject = new Object();
        private static readonly Object _headLogoutObject = new Object();
        private static readonly Object _actionObject = new Object();
        private static readonly Object _commandObject = new Object();

        /// <summary>
        /// Two hidden inputs created with the control instance. Each build gives them fixed IDs and
        /// names and places them next to the menu, inside the left menu's update panel outside
        /// design mode, so they are re-rendered together with the menu.
        /// </summary>
        private HtmlInputHidden _currentExpanded = new HtmlInputHidden();
        private HtmlInputHidden _currentSelected = new HtmlInputHidden();

        /// <summary>
        /// Styles the outer div on every request. The zero font size applies to the wrapper only;
        /// inner parts set their own sizes, such as 12px in the right container and 12 or 14px on
        /// menu buttons. With no BackImage, the tiled background comes from the embedded resource
        /// named under Master.Images.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            Style["font-size"] = "0px";
            Style["text-align"] = "left";
            Style["vertical-align"] = "top";
            Style["background-position"] = "left top";
            Style["background-repeat"] = "repeat-x";
            if (String.IsNullOrEmpty(BackImage))
                Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Master.Images.body.gif")) + ")";
            else
                Style["background-image"] = "url(" + ResolveClientUrl(BackImage) + ")";
            // BackColor never returns an empty color here, because the override further down
            // substitutes a default, so ColorTranslator.ToHtml always yields a color value for the
            // style.
            Style["background-color"] = System.Drawing.ColorTranslator.ToHtml(BackColor);

            // The registration lasts only for the current request, so it is repeated on each
            // PreRender. It makes the page call LoadPostData on the next postback; LoadPostData
            // returns false, so RaisePostDataChangedEvent is never reached.
            Page.RegisterRequiresPostBack(this);
            base.OnPreRender(e);
        }

        /// <summary>
        /// VerifyRenderingInServerForm throws when the control is not inside a form with
        /// runat=server. The menu links post back through __doPostBack, which depends on that form.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (Page != null)
                Page.VerifyRenderingInServerForm(this);
            base.Render(writer);
        }

        /// <summary>
        /// Receives the parsed markup children. Only HeadItem and CenterLeftMenuTitle objects are
        /// kept, and they go into their collections instead of Controls. Anything else, including
        /// literal whitespace between tags, is dropped, because base.AddParsedSubObject is never
        /// called. The collected items become real children later, when CreateControlHierarchy
        /// moves them into header cells and the menu.
        /// </summary>
        protected override void AddParsedSubObject(Object obj)
        {
            if (obj is HeadItem)
            {
                HeadItems.Add((HeadItem)obj);
                return;
            }
            if (obj is CenterLeftMenuTitle)
                CenterLeftMenuTitles.Add((CenterLeftMenuTitle)obj);
        }

        /// <summary>
        /// Builds the client URL of an embedded resource by prefixing the namespace to the given
        /// name. For example, "Head.Images.bg.gif" is looked up as
        /// "BrisaVik.SDK.Web.Controls.Manage.Head.Images.bg.gif" in the assembly of the Master
        /// type. Without a Page or ClientScript it returns an empty string, and callers wrap that
        /// in url() as it is.
        /// </summary>
        public virtual String GetWebResourceUrl(String resourceUrl)
        {
            if (Page == null)
                return String.Empty;
            if (Page.ClientScript == null)
                return String.Empty;
            return Page.ClientScript.GetWebResourceUrl(typeof(Master), "BrisaVik.SDK.Web.Controls.Manage." + resourceUrl);
        }

        /// <summary>
        /// Content of the footer cell. When it is left null, CreateControlHierarchy stores a
        /// DefaultEmptyTemplate in the backing field itself, so after the first build this property
        /// returns that template rather than null. The head and strip templates instead use a local
        /// fallback and keep their fields null.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerDefaultProperty), TemplateContainer(typeof(Master)), DefaultValue(typeof(ITemplate), (string)null), Browsable(false), Description("")]
        public ITemplate CopyrightContentTemplate
        {
            get { return _copyrightContentTemplate; }
            set { _copyrightContentTemplate = value; }
        }
        private ITemplate _copyrightContentTemplate;

        #region 重写基类,将二次呈现中生成的标记 <systemr_content></systemr_content>,转化为 <div></div>
        protected override System.Web.UI.HtmlTextWriterTag TagKey
        {
            get { return System.Web.UI.HtmlTextWriterTag.Div; }
        }

        protected override string TagName
        {
            get { return "div"; }
        }
        #endregion

        virtual protected void CreateControlHierarchy()
        {
            // Called with this control before any child is built, and only at run time.
            if (!DesignMode)
                BrisaVik.SDK.Web.Reflection.Expand.LiteralAssemblyInfo(this);

            #region Head,Center
            if (!DesignMode)
                {
                    // The header panel's ContentTemplateContainer gets its own ID, so the client
                    // ID of the header table inside it is predictable.
                    _headUpdatePanel = new UpdatePanel();
                    _headUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _headUpdatePanel.ID = "HeadUpdatePanel";
                    _headUpdatePanel.ContentTemplateContainer.ID = "HeadContentTemplateContainer";
                }
                // HeadControl keeps a reference to this master. Through it, bubbled header
                // commands reach HeadItems, the logout settings and the event raisers.
                _headTable = new HeadControl(this);
                _headTable.PreRender += new EventHandler(HeadPreRender);
                _headTable.ID = "HeadTable";

                // Snapshot taken at build time. Items added to HeadItems after CreateChildControls
                // do not change HeadHasItem until the hierarchy is rebuilt.
                _headHasItem = HeadItems.Count > 0;

                _headRow = new TableRow();
                _headRow.ID = "HeadRow";
                _headTable.Rows.Add(_headRow);

                // The logo cell is always the first cell of the header row and the logout cell
                // always the last, with one cell per HeadItem in between. With three items the row
                // holds five cells.
                _headLogoCell = new TemplateTableCellOwner();
                _headLogoCell.ID = "HeadLogoCell";
                _headRow.Cells.Add(_headLogoCell);

                // A null template is replaced by an empty one through a local variable only, so
                // HeadLogoTemplate stays null for callers.
                ITemplate headLogoTemplate = _headLogoTemplate;
                if (headLogoTemplate == null)
                    headLogoTemplate = new DefaultEmptyTemplate();
                headLogoTemplate.InstantiateIn(_headLogoCell);

                _headItemCells = new List<TableCell>();
                Int32 i = 0;
                // Each HeadItem from markup is moved into its own cell. The cell IDs run
                // HeadItemCell0, HeadItemCell1 and so on in collection order, and _headItemCells
                // keeps the same order for HeadPreRender to style.
                foreach (HeadItem item in HeadItems)
                {
                    TableCell cell = new TableCell();
                    cell.ID = "HeadItemCell" + i.ToString();
                    _headItemCells.Add(cell);
                    cell.Controls.Add(item);
                    _headRow.Cells.Add(cell);
                    i++;
                }

                _headLogoutCell = new TemplateTableCellOwner();
                _headLogoutCell.ID = "HeadLogoutCell";
                _headRow.Cells.Add(_headLogoutCell);

                // Unlike the logo cell, a missing logout template is replaced by
                // MasterHeadLogoutDefaultTemplate rather than an empty template.
                ITemplate headLogoutTemplate = _headLogoutTemplate;
                if (headLogoutTemplate == null)
                    headLogoutTemplate = new MasterHeadLogoutDefaultTemplate();
                headLogoutTemplate.InstantiateIn(_headLogoutCell);

                // DataBind on the two template cells evaluates binding expressions in the content
                // just instantiated. The content must exist first, so these calls come after both
                // InstantiateIn calls.
                _headLogoCell.DataBind();
                _headLogoutCell.DataBind();

                if (DesignMode)
                    Controls.Add(_headTable);
                else
                {
                    // The extender hook runs only after the header table is inside its panel and
                    // the panel is in Controls, so an override sees the table in place. It is
                    // never called in design mode.
                    _headUpdatePanel.ContentTemplateContainer.Controls.Add(_headTable);
                    Controls.Add(_headUpdatePanel);
                    CreateControlHeadExtender(_headTable);
                }


                if (!DesignMode)
                {
                    // The strip above the content. Unlike the other panels, its
                    // ContentTemplateContainer keeps its default ID.
                    _centerHeadUpdatePanel = new UpdatePanel();
                    _centerHeadUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _centerHeadUpdatePanel.ID = "CenterHeadUpdatePanel";
                }
                _centerHeadTable = new Table();
                _centerHeadTable.ID = "CenterHeadTable";
                _centerHeadTable.PreRender += new EventHandler(CenterHeadTablePreRender);

                _centerHeadRow = new TableRow();
                _centerHeadRow.ID = "CenterHeadRow";
                _centerHeadTable.Rows.Add(_centerHeadRow);

                // The four cells are created first and then added left to right as menu, left,
                // center, right. Only the first three take templates; the right cell stays empty
                // and is styled purely by background.
                _centerHeadMenuCell = new TemplateTableCellOwner();
                _centerHeadMenuCell.ID = "CenterHeadMenu";

                _centerHeadLeftCell = new TemplateTableCellOwner();
                _centerHeadLeftCell.ID = "CenterHeadLeft";

                _centerHeadCenterCell = new TemplateTableCellOwner();
                _centerHeadCenterCell.ID = "CenterHeadCenter";

                _centerHeadRightCell = new TemplateTableCellOwner();
                _centerHeadRightCell.ID = "CenterHeadRight";

                ITemplate centerHeadMenuCellTemplate = _centerHeadMenuCellTemplate;
                if (centerHeadMenuCellTemplate == null)
                    centerHeadMenuCellTemplate = new DefaultEmptyTemplate();
                centerHeadMenuCellTemplate.InstantiateIn(_centerHeadMenuCell);

                ITemplate centerHeadLeftCellTemplate = _centerHeadLeftCellTemplate;
                if (centerHeadLeftCellTemplate == null)
                    centerHeadLeftCellTemplate = new DefaultEmptyTemplate();
                centerHeadLeftCellTemplate.InstantiateIn(_centerHeadLeftCell);

                ITemplate centerHeadCenterCellTemplate = _centerHeadCenterCellTemplate;
                if (centerHeadCenterCellTemplate == null)
                    centerHeadCenterCellTemplate = new DefaultEmptyTemplate();
                centerHeadCenterCellTemplate.InstantiateIn(_centerHeadCenterCell);

                _centerHeadRow.Cells.Add(_centerHeadMenuCell);
                _centerHeadRow.Cells.Add(_centerHeadLeftCell);
                _centerHeadRow.Cells.Add(_centerHeadCenterCell);
                _centerHeadRow.Cells.Add(_centerHeadRightCell);

                if (DesignMode)
                    Controls.Add(_centerHeadTable);
                else
                {
                    _centerHeadUpdatePanel.ContentTemplateContainer.Controls.Add(_centerHeadTable);
                    Controls.Add(_centerHeadUpdatePanel);
                }
                // The three template cells are data-bound after the strip has been placed in the
                // control tree.
                _centerHeadMenuCell.DataBind();
                _centerHeadLeftCell.DataBind();
                _centerHeadCenterCell.DataBind();

                // The content table has a single row with two cells: the left menu column, then
                // the right content column.
                _center = new Table();
                _center.ID = "Center";
                _center.PreRender += new EventHandler(CenterPreRender);

                _centerRow = new TableRow();
                _centerRow.ID = "CenterRow";
                _center.Rows.Add(_centerRow);

                if (DesignMode)
                    Controls.Add(_center);
                else
                {
                    _centerUpdatePanel = new UpdatePanel();
                    _centerUpdatePanel.ID = "CenterUpdatePanel";
                    _centerUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _centerUpdatePanel.ContentTemplateContainer.Controls.Add(_center);
                    _centerUpdatePanel.ContentTemplateContainer.ID = "CenterContentTemplateContainer";
                    Controls.Add(_centerUpdatePanel);
                }

                _centerLeft = new TableCell();
                _centerLeft.ID = "CenterLeftCell";
                _centerLeft.PreRender += new EventHandler(CenterLeftPreRender);
                _centerRow.Cells.Add(_centerLeft);

                // Titles collected from markup are moved under the menu control. The end panel is
                // appended after them, so it always renders below the last title.
                _centerLeftMenu = new CenterLeftMenuControl(this);
                _centerLeftMenu.ID = "CenterLeftMenu";
                foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
                    _centerLeftMenu.Controls.Add(title);

                _centerLeftMenuEnd = new Panel();
                _centerLeftMenuEnd.ID = "CenterLeftMenuEnd";
                _centerLeftMenu.Controls.Add(_centerLeftMenuEnd);

                // Name is set as well as ID, so the posted field carries this fixed name instead
                // of a generated unique name.
                _currentExpanded.ID = "CurrentExpanded";
                _currentExpanded.Name = "CurrentExpanded";

                _currentSelected.ID = "CurrentSelected";
                _currentSelected.Name = "CurrentSelected";

                if (DesignMode)
                {
                    _centerLeft.Controls.Add(_centerLeftMenu);
                    _centerLeft.Controls.Add(_currentExpanded);
                    _centerLeft.Controls.Add(_currentSelected);
                }
                else
                {
                    // Outside design mode, the menu and both hidden fields sit in one conditional
                    // panel inside the left cell. This lets ResetDefault refresh just this column
                    // through _centerLeftUpdatePanel.
                    _centerLeftUpdatePanel = new UpdatePanel();
                    _centerLeftUpdatePanel.ID = "CenterLeftUpdatePanel";
                    _centerLeftUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _centerLeftUpdatePanel.ContentTemplateContainer.ID = "CenterLeftContentTemplateContainer";
                    _centerLeftUpdatePanel.ContentTemplateContainer.Controls.Add(_centerLeftMenu);
                    _centerLeftUpdatePanel.ContentTemplateContainer.Controls.Add(_currentExpanded);
                    _centerLeftUpdatePanel.ContentTemplateContainer.Controls.Add(_currentSelected);
                    _centerLeft.Controls.Add(_centerLeftUpdatePanel);
                    // Hook for derived classes, called with the menu already inside its panel. The
                    // base version does nothing.
                    CreateControlCenterLeftMenuExtender(_centerLeftMenu);
                }


                _centerRight = new TableCell();
                _centerRight.ID = "CenterRightCell";
                _centerRight.PreRender += new EventHandler(CenterRightPreRender);
                _centerRow.Cells.Add(_centerRight);

                _centerRightContainer = new Panel();
                _centerRightContainer.ID = "CenterRightContainer";

                // The placeholder may already exist. OnInit calls UpdateAscx, whose
                // CenterRightPlaceHolder getter creates the placeholder and loads the user control
                // into it before child controls are built. Reusing it here keeps that loaded
                // control in the tree; replacing it with a new placeholder would drop the control.
                if (_centerRightPlaceHolder == null)
                    _centerRightPlaceHolder = new PlaceHolder();
                _centerRightPlaceHolder.ID = "CenterRightPlaceHolder";

                if (DesignMode)
                    _centerRightContainer.Controls.Add(_centerRightPlaceHolder);
                else
                {
                    // The placeholder is wrapped in its own conditional panel, and UpdateAscx
                    // refreshes that panel after swapping the user control. A menu click therefore
                    // re-renders only the right column.
                    _centerRightUpdatePanel = new UpdatePanel();
                    _centerRightUpdatePanel.ID = "CenterRightUpdatePanel";
                    _centerRightUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _centerRightUpdatePanel.ContentTemplateContainer.ID = "CenterRightContentTemplateContainer";
                    _centerRightUpdatePanel.ContentTemplateContainer.Controls.Add(_centerRightPlaceHolder);
                    _centerRightContainer.Controls.Add(_centerRightUpdatePanel);
                }
                _centerRight.Controls.Add(_centerRightContainer);

                // Lower strip, with the same four-cell layout as the upper strip but with plain
                // cells and no templates.
                _centerEndTable = new Table();
                _centerEndTable.PreRender += new EventHandler(CenterEndTablePreRender);
                _centerEndTable.ID = "CenterEndTable";

                _centerEndRow = new TableRow();
                _centerEndRow.ID = "CenterEndRow";
                _centerEndTable.Rows.Add(_centerEndRow);

                _centerEndMenuCell = new TableCell();
                _centerEndMenuCell.ID = "CenterEndMenu";

                _centerEndLeftCell = new TableCell();
                _centerEndLeftCell.ID = "CenterEndLeft";

                _centerEndCenterCell = new TableCell();
                _centerEndCenterCell.ID = "CenterEndCenter";

                _centerEndRightCell = new TableCell();
                _centerEndRightCell.ID = "CenterEndRight";

                _centerEndRow.Cells.Add(_centerEndMenuCell);
                _centerEndRow.Cells.Add(_centerEndLeftCell);
                _centerEndRow.Cells.Add(_centerEndCenterCell);
                _centerEndRow.Cells.Add(_centerEndRightCell);
                if (DesignMode)
                    Controls.Add(_centerEndTable);
                else
                {
                    _centerEndUpdatePanel = new UpdatePanel();
                    _centerEndUpdatePanel.ID = "CenterEndUpdatePanel";
                    _centerEndUpdatePanel.ContentTemplateContainer.ID = "CenterEndContentTemplateContainer";
                    _centerEndUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _centerEndUpdatePanel.ContentTemplateContainer.Controls.Add(_centerEndTable);
                    Controls.Add(_centerEndUpdatePanel);
                }
                #endregion

                #region Copyright
                _copyright = new Table();
                _copyright.PreRender += new EventHandler(CopyrightPreRender);
                _copyright.ID = "Copyright";

                _copyrightRow = new TableRow();
                _copyrightRow.ID = "CopyrightRow";
                _copyright.Rows.Add(_copyrightRow);

                _copyrightCell = new TableCell();
                _copyrightCell.ID = "CopyrightCell";
                _copyrightRow.Cells.Add(_copyrightCell);

                if (_copyrightContentTemplate == null)
                    _copyrightContentTemplate = new DefaultEmptyTemplate();
                _copyrightContentTemplate.InstantiateIn(_copyrightCell);

                if (DesignMode)
                    Controls.Add(_copyright);
                else
                {
                    _copyrightUpdatePanel = new UpdatePanel();
                    _copyrightUpdatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;
                    _copyrightUpdatePanel.ID = "CopyrightUpdatePanel";
                    _copyrightUpdatePanel.ContentTemplateContainer.ID = "CopyrightContentTemplateContainer";
                    _copyrightUpdatePanel.ContentTemplateContainer.Controls.Add(_copyright);
                    Controls.Add(_copyrightUpdatePanel);
                }

                #endregion

        }

        /// <summary>
        /// Controls.Clear removes whatever a previous build left, so rebuilding through
        /// RecreateChildControls does not duplicate parts. ClearChildViewState then drops view
        /// state already queued for the new children, so the freshly built parts start from the
        /// values set in code and markup.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();

            CreateControlHierarchy();

            ClearChildViewState();
        }

        /// <summary>
        /// Extension points for derived classes, each called once per build outside design mode.
        /// They receive the menu control and the header table respectively, and the base bodies are
        /// empty.
        /// </summary>
        protected virtual void CreateControlCenterLeftMenuExtender(CenterLeftMenuControl control)
        { }

        protected virtual void CreateControlHeadExtender(HeadControl control)
        { }

        /// <summary>
        /// RegisterRequiresControlState asks the page to handle control state for this control.
        /// UpdateAscx runs in Init so the remembered user control is in the placeholder early
        /// enough to take part in this request's view state loading and postback event handling.
        /// Design mode skips that load.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            Page.RegisterRequiresControlState(this);

            base.OnInit(e);

            if (!DesignMode)
                UpdateAscx();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #region ICompositeControlDesignerAccessor Members

        /// <summary>
        /// Used by the designer. Clearing ChildControlsCreated makes EnsureChildControls call
        /// CreateChildControls again, which rebuilds the whole tree.
        /// </summary>
        void ICompositeControlDesignerAccessor.RecreateChildControls()
        {
            ChildControlsCreated = false;
            EnsureChildControls();
        }

        #endregion

        #region IPostBackDataHandler Members

        /// <summary>
        /// Returning false means the page never queues this control for RaisePostDataChangedEvent.
        /// The registration in OnPreRender therefore only makes the page visit this control while
        /// loading post data.
        /// </summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        { }

        /// <summary>
        /// Handles the argument posted by the menu links, which CenterLeftMenuControl.Render writes
        /// as "Title&amp;n" or "Button&amp;n". The text before '&amp;' picks the case, and the part
        /// after it must parse as an integer or Convert.ToInt32 throws. For titles, the number is
        /// the position in CenterLeftMenuTitles; for buttons, it is a running count over all
        /// buttons of all titles. Any other kind matches no case and changes nothing.
        /// </summary>
        protected virtual void RaisePostBackEvent(string eventArgument)
        {
            String[] argument = eventArgument.Split(new Char[] { '&' });
            Int32 index = 0;
            Int32 argumentIndex = Convert.ToInt32(argument[1]);
            switch (argument[0])
            {
                case "Title":
                    {
                        // The clicked title and its state before the toggle are captured so the
                        // action event can report both. The event args receive the new state
                        // first, then the old state, then the title's CommandName and
                        // CommandArgument.
                        CenterLeftMenuTitle sourceTitle = null;
                        Boolean isSourceTitleExpanded = false;
                        // With MultiLine on, only the clicked title toggles, and it then starts
                        // tracking view state through IStateManager. The other titles keep their
                        // state, and the loop stops at the match.
                        if (CenterLeftMenuMultiLine)
                        {
                            foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
                            {
                                if (argumentIndex == index)
                                {
                                    isSourceTitleExpanded = title.IsExpanded;
                                    sourceTitle = title;
                                    if (title.IsExpanded)
                                        title.IsExpanded = false;
                                    else
                                        title.IsExpanded = true;
                                    (title as IStateManager).TrackViewState();
                                    break;
                                }
                                index++;
                            }
                        }
                        else
                        {
                            // With MultiLine off, the whole list is walked: the clicked title
                            // toggles and every other expanded title collapses, so at most one
                            // title stays open. Example: with titles 0 and 2 expanded, "Title&2"
                            // leaves none expanded, while "Title&1" leaves only title 1 expanded.
                            foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
                            {
                                if (argumentIndex == index)
                                {
                                    isSourceTitleExpanded = title.IsExpanded;
                                    sourceTitle = title;
                                    if (title.IsExpanded)
                                        title.IsExpanded = false;
                                    else
                                        title.IsExpanded = true;
                                }
                                else
                                {
                                    if (title.IsExpanded)
                                        title.IsExpanded = false;
                                }
                                index++;
                            }
                        }
                        // An index that matches no title raises no action.
                        if (sourceTitle != null)
                            OnCenterLeftMenuAction(new CenterLeftMenuActionEventArgs(sourceTitle, !isSourceTitleExpanded, isSourceTitleExpanded, sourceTitle.CommandName, sourceTitle.CommandArgument));
                        break;
                    }
                // Buttons are numbered as one flat sequence across titles, exactly as Render
                // numbers them. Example: if the first title has two buttons and the second has
                // three, "Button&3" selects the second button of the second title.
                case "Button":
                    {
                        CenterLeftMenuButton selectedButton = null;
                        foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
                        {
                            foreach (CenterLeftMenuButton button in title.Buttons)
                            {
                                // The matched button becomes selected, and every other selected
                                // button met in the loop is cleared. An index past the last button
                                // clears every selection and raises no command.
                                if (argumentIndex == index)
                                {
                                    selectedButton = button;
                                    if (!selectedButton.IsSelected)
                                        selectedButton.IsSelected = true;
                                    // With AutomaticLoadControl on and a button Ascx ending in
                                    // .ascx (case-insensitive), the right-hand user control is
                                    // replaced. UpdateAscx also re-marks selection by path, but
                                    // the loop then continues and clears buttons later in order.
                                    // So among other buttons with the same path, only earlier ones
                                    // stay selected.
                                    if (AutomaticLoadControl)
                                    {
                                        if (button.Ascx != String.Empty && button.Ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            UpdateAscx(button.Ascx);
                                            // The data item is sent only in an async postback.
                                            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
                                            if (scriptManager != null && scriptManager.IsInAsyncPostBack)
                                                scriptManager.RegisterDataItem(_centerLeftMenu, "UpdateComplete");
                                        }
                                    }
                                }
                                else
                                {
                                    if (button.IsSelected)
                                        button.IsSelected = false;
                                }
                                index++;
                            }
                        }
                        // An index that matches no button raises no command.
                        if (selectedButton != null)
                            OnCenterLeftMenuCommand(new CenterLeftMenuCommandEventArgs(selectedButton, selectedButton.CommandName, selectedButton.CommandArgument));
                        break;
                    }
            }
        }
        #endregion

        [Browsable(false)]
        public Unit Width
        {
            get { return Unit.Percentage(100); }
        }

        [Browsable(false)]
        public Unit Height
        {
            get { return Unit.Empty; }
        }

        public void AllUpdate()
        {
            _headUpdatePanel.Update();
            _centerHeadUpdatePanel.Update();
            _centerUpdatePanel.Update();
            _centerEndUpdatePanel.Update();
            _copyrightUpdatePanel.Update();
        }

        #region Head

        #region 事件
        /// <summary>
        /// Raised from HeadControl.OnBubbleEvent for any command from the header other than
        /// HeadLogout. Any user-control swap is already done by the time it fires.
        /// </summary>
        [Category("Behavior"), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_Expansion", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources)), Browsable(true)]
        public event CommandEventHandler Expansion
        {
            add { Events.AddHandler(_headExpansionObject, value); }
            remove { Events.RemoveHandler(_headExpansionObject, value); }
        }

        protected virtual void OnExpansion(CommandEventArgs e)
        {
            CommandEventHandler handler = (CommandEventHandler)Events[_headExpansionObject];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised before the session entry is removed and before any redirect, so a handler still
        /// sees the session value.
        /// </summary>
        [Category("Behavior"), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogout", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources)), Browsable(true)]
        public event CommandEventHandler HeadLogout
        {
            add { Events.AddHandler(_headLogoutObject, value); }
            remove { Events.RemoveHandler(_headLogoutObject, value); }
        }

        protected virtual void OnHeadLogout(CommandEventArgs e)
        {
            CommandEventHandler handler = (CommandEventHandler)Events[_headLogoutObject];
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region HeadUpdatePanel
        private UpdatePanel _headUpdatePanel;
        [Browsable(false)]
        public UpdatePanel HeadUpdatePanel
        {
            get { return _headUpdatePanel; }
        }
        #endregion

        #region HeadControl
        private HeadControl _headTable;
        [Browsable(false)]
        public HeadControl HeadTable
        {
            get { return _headTable; }
        }

        /// <summary>
        /// Header table that owns the view state of the head items and turns their bubbled commands
        /// into master events. Its view-state methods save and load the owner's HeadItems
        /// collection together with the table's own state.
        /// </summary>
        [ToolboxItem(false)]
        public sealed class HeadControl : Table, INamingContainer, IAsyncIDsExtender
        {
            internal Master _owner;

            /// <summary>
            /// Returns the client IDs of the head items' link buttons whose Ascx ends in .ascx.
            /// This happens only while AutomaticLoadControl is on; otherwise the list is empty,
            /// never null.
            /// </summary>
            List<String> IAsyncIDsExtender.IDs
            {
                get
                {
                    List<String> ids = new List<String>();
                    if (_owner.AutomaticLoadControl)
                    {
                        foreach (HeadItem item in _owner.HeadItems)
                        {
                            String ascx = item.Ascx;
                            if (ascx != String.Empty && ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                                ids.Add(item.LinkButton.ClientID);
                        }
                    }
                    return ids;
                }
            }

            public HeadControl(Master owner)
            { _owner = owner; }

            /// <summary>
            /// HeadLogout is handled first and stops there. Every other command counts as a header
            /// item click. If the source's parent implements IAutomaticLoadControl with an .ascx
            /// path and auto-loading is on, the user control is swapped; Expansion is then raised
            /// with the same arguments. Returning true stops command events from bubbling further,
            /// while other event types continue through the base class.
            /// </summary>
            protected override bool OnBubbleEvent(Object source, EventArgs args)
            {
                if (args is CommandEventArgs)
                {
                    CommandEventArgs commandArgs = (CommandEventArgs)args;
                    switch (commandArgs.CommandName)
                    {
                        case "HeadLogout":
                            {
                                _owner.OnHeadLogout(commandArgs);
                                // The session entry is cleared only when HeadLogoutSessionName is
                                // set, and the redirect is nested inside that check, so
                                // HeadLogoutUrl alone causes no redirect. Response.Redirect with
                                // true ends the request, so nothing after it runs.
                                if (_owner.HeadLogoutSessionName != String.Empty)
                                {
                                    Page.Session.Remove(_owner.HeadLogoutSessionName);
                                    if (_owner.HeadLogoutUrl != String.Empty)
                                        Page.Response.Redirect(_owner.HeadLogoutUrl, true);
                                }
                                return true;
                            }
                    }
                    // The source is the control that raised the command; its parent carries the
                    // Ascx path. The path's ending is checked case-insensitively before anything
                    // is loaded.
                    if (((Control)source).Parent is IAutomaticLoadControl)
                    {
                        IAutomaticLoadControl control = (IAutomaticLoadControl)((Control)source).Parent;
                        if (_owner.AutomaticLoadControl)
                        {
                            if (control.Ascx != String.Empty && control.Ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                            {
                                _owner.UpdateAscx(control.Ascx);
                                // The data item is sent only in an async postback.
                                ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
                                if (scriptManager != null && scriptManager.IsInAsyncPostBack)
                                    scriptManager.RegisterDataItem(this, "UpdateComplete");
                            }
                        }
                    }
                    _owner.OnExpansion(commandArgs);
                    return true;
                }
                return base.OnBubbleEvent(source, args);
            }

            /// <summary>
            /// Packs the table's own state and the HeadItems state into a two-slot array, skipping
            /// the items when the collection is empty. If both slots are null it returns null, so
            /// nothing is stored. LoadViewState reads the same two slots in the same order.
            /// </summary>
            protected override object SaveViewState()
            {
                Object[] state = new Object[2];
                state[0] = base.SaveViewState();
                if (_owner.HeadItems.Count > 0)
                    state[1] = (_owner.HeadItems as IStateManager).SaveViewState();

                if (state[0] == null && state[1] == null)
                    return null;
                return state;
            }

            /// <summary>
            /// Starts tracking on the items collection together with the table. Reading HeadItems
            /// here creates the collection if it does not exist yet.
            /// </summary>
            protected override void TrackViewState()
            {
                base.TrackViewState();
                (_owner.HeadItems as IStateManager).TrackViewState();
            }

            protected override void LoadViewState(object savedState)
            {
                Object[] state = savedState as Object[];
                if (state != null)
                {
                    if (state[0] != null)
                        base.LoadViewState(state[0]);
                    if (state[1] != null)
                        (_owner.HeadItems as IStateManager).LoadViewState(state[1]);
                }
            }

            /// <summary>
            /// Registers the header table for control state, as the master does in its own OnInit.
            /// </summary>
            protected override void OnInit(EventArgs e)
            {
                Page.RegisterRequiresControlState(this);
                base.OnInit(e);
            }
        }
        #endregion

        #region HeadItems
        private HeadItemCollection _headItems;

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head")]
        [DisplayName("Items"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), Editor(typeof(HeadItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadItems", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public HeadItemCollection HeadItems
        {
            // Created on first read. If the master is already tracking view state at that point,
            // the new collection starts tracking too, so later changes to it are recorded.
            get
            {
                if (_headItems == null)
                {
                    _headItems = new HeadItemCollection();
                    if (IsTrackingViewState)
                        (_headItems as IStateManager).TrackViewState();
                }
                return _headItems;
            }
        }

        /// <summary>
        /// The cells created for head items, in HeadItems order. Null until child controls are
        /// built.
        /// </summary>
        private List<TableCell> _headItemCells;
        [Browsable(false)]
        public List<TableCell> HeadItemCells
        {
            get { return _headItemCells; }
        }
        #endregion

        #region HeadRow
        private TableRow _headRow;
        [Browsable(false)]
        public TableRow HeadRow
        {
            get { return _headRow; }
        }
        #endregion

        #region HeadLogoCell
        private TemplateTableCellOwner _headLogoCell;
        [Browsable(false)]
        public TemplateTableCellOwner HeadLogoCell
        {
            get { return _headLogoCell; }
        }

        /// <summary>
        /// Width of the logo cell, applied in HeadPreRender. When unset it reads 188px, the same
        /// value the DefaultValue attribute names.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(typeof(Unit), "188px"), Bindable(true), DisplayName("LogoCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit HeadLogoCellWidth
        {
            get
            {
                Object obj = ViewState["HeadLogoCellWidth"];
                if (obj == null)
                    return Unit.Pixel(188);
                return (Unit)obj;
            }
            set
            {
                ViewState["HeadLogoCellWidth"] = value;
            }
        }
        #endregion

        #region HeadLogoutCell
        private TemplateTableCellOwner _headLogoutCell;
        [Browsable(false)]
        public TemplateTableCellOwner HeadLogoutCell
        {
            get { return _headLogoutCell; }
        }
        #endregion

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LogoutToUrl")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoutToUrl", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadLogoutToUrl
        {
            get
            {
                Object obj = ViewState["HeadLogoutToUrl"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadLogoutToUrl"] = value;
            }
        }

        /// <summary>
        /// Redirect target after logout. It takes effect only when HeadLogoutSessionName is also
        /// set; see HeadControl.OnBubbleEvent.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LogoutUrl")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoutUrl", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadLogoutUrl
        {
            get
            {
                Object obj = ViewState["HeadLogoutUrl"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadLogoutUrl"] = value;
            }
        }

        /// <summary>
        /// Session key removed on logout. When empty, a logout only raises HeadLogout.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Bindable(true), DisplayName("LogoutSessionName")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoutSessionName", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadLogoutSessionName
        {
            get
            {
                Object obj = ViewState["HeadLogoutSessionName"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadLogoutSessionName"] = value;
            }
        }

        /// <summary>
        /// Tiled behind each head item cell. Empty selects the embedded itembg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("ItemBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadItemBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadItemBackImage
        {
            get
            {
                Object obj = ViewState["HeadItemBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadItemBackImage"] = value;
            }
        }

        /// <summary>
        /// Drawn once, without repeat, at the left of the logo cell. Empty selects the embedded
        /// logobg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LogoBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadLogoBackImage
        {
            get
            {
                Object obj = ViewState["HeadLogoBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadLogoBackImage"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LogoutImageUrl")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadLogoutImageUrl", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadLogoutImageUrl
        {
            get
            {
                Object obj = ViewState["HeadLogoutImageUrl"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadLogoutImageUrl"] = value;
            }
        }

        /// <summary>
        /// Not CSS padding: HeadPreRender uses this value as the height of each item's TopPanel.
        /// The default is 22px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(typeof(Unit), "22px"), Bindable(true), DisplayName("ItemPaddingTop")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadItemPaddingTop", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit HeadItemPaddingTop
        {
            get
            {
                Object obj = ViewState["HeadItemPaddingTop"];
                if (obj == null)
                    return Unit.Pixel(22);
                return (Unit)obj;
            }
            set
            {
                ViewState["HeadItemPaddingTop"] = value;
            }
        }

        /// <summary>
        /// Applied to both each item cell and the item inside it, so the two are equally wide. The
        /// default is 68px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(typeof(Unit), "68px"), Bindable(true), DisplayName("ItemWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadItemWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit HeadItemWidth
        {
            get
            {
                Object obj = ViewState["HeadItemWidth"];
                if (obj == null)
                    return Unit.Pixel(68);
                return (Unit)obj;
            }
            set
            {
                ViewState["HeadItemWidth"] = value;
            }
        }

        /// <summary>
        /// Used in two places: behind each head item and behind the logout cell. Empty selects the
        /// embedded seclude image for both.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("SecludeBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadSecludeBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadSecludeBackImage
        {
            get
            {
                Object obj = ViewState["HeadSecludeBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadSecludeBackImage"] = value;
            }
        }

        /// <summary>
        /// One height for the header table, its row, the logo cell, the item cells, the items and
        /// the logout cell, all set in HeadPreRender. The default is 48px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(typeof(Unit), "48px"), Bindable(true), DisplayName("Height")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit HeadHeight
        {
            get
            {
                Object obj = ViewState["HeadHeight"];
                if (obj == null)
                    return Unit.Pixel(48);
                return (Unit)obj;
            }
            set
            {
                ViewState["HeadHeight"] = value;
            }
        }

        /// <summary>
        /// Repeated horizontally across the header table. Empty selects the embedded Head bg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Head"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("BackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_HeadBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String HeadBackImage
        {
            get
            {
                Object obj = ViewState["HeadBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["HeadBackImage"] = value;
            }
        }

        #region HeadLogoTemplate
        private ITemplate _headLogoTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(Master)), DefaultValue(typeof(ITemplate), (string)null), Browsable(false), Description("")]
        public ITemplate HeadLogoTemplate
        {
            get { return _headLogoTemplate; }
            set { _headLogoTemplate = value; }
        }
        #endregion

        #region HeadLogoutTemplate
        private ITemplate _headLogoutTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(Master)), DefaultValue(typeof(ITemplate), (string)null), Browsable(false), Description("")]
        public ITemplate HeadLogoutTemplate
        {
            get { return _headLogoutTemplate; }
            set { _headLogoutTemplate = value; }
        }
        #endregion

        [Browsable(false)]
        public Boolean HeadHasItem
        {
            get { return _headHasItem; }
        }
        private Boolean _headHasItem;

        /// <summary>
        /// Runs as the header table's PreRender, after event handling, so it sees the final
        /// property values. A set CenterWidth becomes CSS min-width, and on IE 6 and 7 also a CSS
        /// expression choosing between that width and 100 percent. For 980px on IE 7 this gives
        /// "expression(document.body.clientWidth &lt; 980 ? '980px' : '100%')"; IE 6 uses
        /// document.documentElement instead. IE below 6 gets only min-width. Other browsers, and an
        /// empty CenterWidth, get Width.
        /// </summary>
        private void HeadPreRender(Object o, EventArgs e)
        {
            HeadTable.Style["vertical-align"] = "top";
            HeadTable.Style["text-align"] = "left";
            HeadTable.Style["overflow"] = "visible";
            HeadTable.CellPadding = 0;
            HeadTable.CellSpacing = 0;
            HeadTable.BorderWidth = 0;

            if (!CenterWidth.IsEmpty)
            {
                HeadTable.Style["min-width"] = CenterWidth.ToString();
                if (Page.Request.Browser.IsBrowser("IE"))
                {
                    if (Page.Request.Browser.MajorVersion == 6)
                        HeadTable.Style["width"] = "expression(document.documentElement.clientWidth < " + CenterWidth.Value.ToString() + " ? '" + CenterWidth.ToString() + "' : '100%')";
                    else if (Page.Request.Browser.MajorVersion == 7)
                        HeadTable.Style["width"] = "expression(document.body.clientWidth < " + CenterWidth.Value.ToString() + " ? '" + CenterWidth.ToString() + "' : '100%')";
                    else if (Page.Request.Browser.MajorVersion >= 8)
                        HeadTable.Width = Width;
                }
                else if (Page.Request.Browser.IsBrowser("Safari"))
                    HeadTable.Width = Width;
                else
                    HeadTable.Width = Width;
            }
            else
                HeadTable.Width = Width;


            // Fixed table layout makes the browser take column widths from the styles set here
            // rather than from content. The logo and item widths therefore hold, and the logout
            // cell, set to auto, takes what remains.
            HeadTable.Height = HeadHeight;
            HeadTable.Style["table-layout"] = "fixed";
            HeadTable.Style["background-repeat"] = "repeat-x";
            if (String.IsNullOrEmpty(HeadBackImage))
                HeadTable.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Head.Images.bg.gif")) + ")";
            else
                HeadTable.Style["background-image"] = "url(" + ResolveClientUrl(HeadBackImage) + ")";


            HeadRow.Height = HeadHeight;

            HeadLogoCell.Height = HeadHeight;
            HeadLogoCell.Width = HeadLogoCellWidth;
            HeadLogoCell.Style["overflow"] = "hidden";
            HeadLogoCell.Style["background-repeat"] = "no-repeat";
            HeadLogoCell.Style["text-align"] = "left";
            if (String.IsNullOrEmpty(HeadLogoBackImage))
                HeadLogoCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Head.Images.logobg.gif")) + ")";
            else
                HeadLogoCell.Style["background-image"] = "url(" + ResolveClientUrl(HeadLogoBackImage) + ")";

            // Cells and the items inside them are styled separately. The cell carries the tiled
            // itembg background, while the item on top carries the seclude image drawn once at its
            // left edge.
            foreach (TableCell cell in HeadItemCells)
            {
                cell.Height = HeadHeight;
                cell.Width = HeadItemWidth;
                cell.Style["text-align"] = "left";
                cell.Style["overflow"] = "hidden";
                cell.Style["background-repeat"] = "repeat-x";
                cell.Style["background-position"] = "left top";
                if (String.IsNullOrEmpty(HeadItemBackImage))
                    cell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Head.Images.itembg.gif")) + ")";
                else
                    cell.Style["background-image"] = "url(" + ResolveClientUrl(HeadItemBackImage) + ")";
            }
            foreach (HeadItem item in HeadItems)
            {
                item.Height = HeadHeight;
                item.Width = HeadItemWidth;
                item.Style["text-align"] = "center";
                item.Style["overflow"] = "hidden";
                item.Style["background-repeat"] = "no-repeat";
                item.Style["background-position"] = "left top";
                if (String.IsNullOrEmpty(HeadSecludeBackImage))
                    item.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Head.Images.seclude.gif")) + ")";
                else
                    item.Style["background-image"] = "url(" + ResolveClientUrl(HeadSecludeBackImage) + ")";
                item.TopPanel.Height = HeadItemPaddingTop;
            }

            // The logout cell is right-aligned with 8px side padding and uses the same seclude
            // background as the items.
            HeadLogoutCell.Height = HeadHeight;
            HeadLogoutCell.Style["width"] = "auto";
            HeadLogoutCell.Style["background-repeat"] = "no-repeat";
            HeadLogoutCell.Style["background-position"] = "left top";
            HeadLogoutCell.Style["vertical-align"] = "middle";
            HeadLogoutCell.Style["text-align"] = "right";
            HeadLogoutCell.Style["padding-right"] = "8px";
            HeadLogoutCell.Style["padding-left"] = "8px";
            HeadLogoutCell.Style["overflow"] = "hidden";
            if (String.IsNullOrEmpty(HeadSecludeBackImage))
                HeadLogoutCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Head.Images.seclude.gif")) + ")";
            else
                HeadLogoutCell.Style["background-image"] = "url(" + ResolveClientUrl(HeadSecludeBackImage) + ")";
        }
        #endregion

        #region CenterHead

        #region CenterHeadUpdatePanel
        private UpdatePanel _centerHeadUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CenterHeadUpdatePanel
        {
            get { return _centerHeadUpdatePanel; }
        }
        #endregion

        #region CenterHeadTable
        private Table _centerHeadTable;
        [Browsable(false)]
        public Table CenterHeadTable
        {
            get { return _centerHeadTable; }
        }
        #endregion

        #region CenterHeadRow
        private TableRow _centerHeadRow;
        [Browsable(false)]
        public TableRow CenterHeadRow
        {
            get { return _centerHeadRow; }
        }
        #endregion

        #region CenterHeadRightCell
        private TemplateTableCellOwner _centerHeadRightCell;
        [Browsable(false)]
        public TemplateTableCellOwner CenterHeadRightCell
        {
            get { return _centerHeadRightCell; }
        }
        #endregion

        #region CenterHeadCenterCell
        private TemplateTableCellOwner _centerHeadCenterCell;
        [Browsable(false)]
        public TemplateTableCellOwner CenterHeadCenterCell
        {
            get { return _centerHeadCenterCell; }
        }

        #region CenterHeadCenterCellTemplate
        private ITemplate _centerHeadCenterCellTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(Master)), DefaultValue(typeof(ITemplate), (string)null), Browsable(false), Description("")]
        public ITemplate CenterHeadCenterCellTemplate
        {
            get { return _centerHeadCenterCellTemplate; }
            set { _centerHeadCenterCellTemplate = value; }
        }
        #endregion
        #endregion

        #region CenterHeadMenuCell
        private TemplateTableCellOwner _centerHeadMenuCell;
        [Browsable(false)]
        public TemplateTableCellOwner CenterHeadMenuCell
        {
            get { return _centerHeadMenuCell; }
        }

        #region CenterHeadMenuCellTemplate
        private ITemplate _centerHeadMenuCellTemplate;
        [Browsable(false), TemplateContainer(typeof(Master)), PersistenceMode(PersistenceMode.InnerProperty), DefaultValue(typeof(ITemplate), (string)null), Description("")]
        public ITemplate CenterHeadMenuCellTemplate
        {
            get { return _centerHeadMenuCellTemplate; }
            set { _centerHeadMenuCellTemplate = value; }
        }
        #endregion
        #endregion

        #region CenterHeadLeftCell
        private TemplateTableCellOwner _centerHeadLeftCell;
        [Browsable(false)]
        public TemplateTableCellOwner CenterHeadLeftCell
        {
            get { return _centerHeadLeftCell; }
        }

        #region CenterHeadLeftCellTemplate
        private ITemplate _centerHeadLeftCellTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(Master)), DefaultValue(typeof(ITemplate), (string)null), Browsable(false), Description("")]
        public ITemplate CenterHeadLeftCellTemplate
        {
            get { return _centerHeadLeftCellTemplate; }
            set { _centerHeadLeftCellTemplate = value; }
        }
        #endregion

        /// <summary>
        /// Height of the upper strip table and of all four of its cells. The default is 30px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(typeof(Unit), "30px"), Bindable(true), DisplayName("Height")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterHeadHeight
        {
            get
            {
                Object obj = ViewState["CenterHeadHeight"];
                if (obj == null)
                    return Unit.Pixel(30);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterHeadHeight"] = value;
            }
        }

        /// <summary>
        /// Background of the strip's right cell. Empty selects the embedded CenterHead Right image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true)]
        [DisplayName("RightCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadRightCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterHeadRightCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterHeadRightCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterHeadRightCellBackImage"] = value;
            }
        }

        /// <summary>
        /// Width of the strip's right cell, 28px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(typeof(Unit), "28px"), Bindable(true), DisplayName("RightCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadRightCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterHeadRightCellWidth
        {
            get
            {
                Object obj = ViewState["CenterHeadRightCellWidth"];
                if (obj == null)
                    return Unit.Pixel(28);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterHeadRightCellWidth"] = value;
            }
        }

        /// <summary>
        /// Empty by default. The center cell then gets CSS width auto instead of a width attribute,
        /// so it takes whatever the other three cells leave.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(typeof(Unit), "Empty"), Bindable(true), DisplayName("CenterCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadCenterCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterHeadCenterCellWidth
        {
            get
            {
                Object obj = ViewState["CenterHeadCenterCellWidth"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterHeadCenterCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true)]
        [DisplayName("CenterCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadCenterCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterHeadCenterCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterHeadCenterCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterHeadCenterCellBackImage"] = value;
            }
        }

        /// <summary>
        /// Width of the strip's left cell, 459px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(typeof(Unit), "459px"), Bindable(true), DisplayName("LeftCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadLeftCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterHeadLeftCellWidth
        {
            get
            {
                Object obj = ViewState["CenterHeadLeftCellWidth"];
                if (obj == null)
                    return Unit.Pixel(459);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterHeadLeftCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LeftCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadLeftCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterHeadLeftCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterHeadLeftCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterHeadLeftCellBackImage"] = value;
            }
        }

        /// <summary>
        /// Width of the strip's menu cell, 150px when unset. This is the same default as
        /// CenterLeftWidth, so with defaults the cell is as wide as the menu column below it.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(typeof(Unit), "150px"), Bindable(true), DisplayName("MenuCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadMenuCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterHeadMenuCellWidth
        {
            get
            {
                Object obj = ViewState["CenterHeadMenuCellWidth"];
                if (obj == null)
                    return Unit.Pixel(150);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterHeadMenuCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterHead"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("MenuCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterHeadMenuCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterHeadMenuCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterHeadMenuCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterHeadMenuCellBackImage"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Unlike the header, the strip uses CenterWidth directly as its width and falls back to
        /// Width only when CenterWidth is empty. Fixed table layout keeps the cell widths set
        /// below.
        /// </summary>
        private void CenterHeadTablePreRender(Object o, EventArgs e)
        {
            CenterHeadTable.Style["vertical-align"] = "top";
            CenterHeadTable.Style["text-align"] = "left";
            CenterHeadTable.CellPadding = 0;
            CenterHeadTable.CellSpacing = 0;
            if (CenterWidth.IsEmpty)
                CenterHeadTable.Width = Width;
            else
                CenterHeadTable.Width = CenterWidth;
            CenterHeadTable.Height = CenterHeadHeight;
            CenterHeadTable.Style["table-layout"] = "fixed";
            CenterHeadTable.Style["overflow"] = "hidden";

            // Every cell gets the strip height and a background anchored at left top. The
            // background is either the configured URL or the embedded CenterHead image for that
            // position.
            CenterHeadMenuCell.Height = CenterHeadHeight;
            CenterHeadMenuCell.Width = CenterHeadMenuCellWidth;
            CenterHeadMenuCell.Style["overflow"] = "hidden";
            CenterHeadMenuCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterHeadMenuCellBackImage))
                CenterHeadMenuCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterHead.Images.Menu.gif")) + ")";
            else
                CenterHeadMenuCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterHeadMenuCellBackImage) + ")";

            CenterHeadLeftCell.Height = CenterHeadHeight;
            CenterHeadLeftCell.Width = CenterHeadLeftCellWidth;
            CenterHeadLeftCell.Style["overflow"] = "hidden";
            CenterHeadLeftCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterHeadLeftCellBackImage))
                CenterHeadLeftCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterHead.Images.Left.gif")) + ")";
            else
                CenterHeadLeftCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterHeadLeftCellBackImage) + ")";

            CenterHeadCenterCell.Height = CenterHeadHeight;
            if (CenterHeadCenterCellWidth.IsEmpty)
                CenterHeadCenterCell.Style["width"] = "auto";
            else
                CenterHeadCenterCell.Width = CenterHeadCenterCellWidth;
            CenterHeadCenterCell.Style["overflow"] = "hidden";
            CenterHeadCenterCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterHeadCenterCellBackImage))
                CenterHeadCenterCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterHead.Images.Center.gif")) + ")";
            else
                CenterHeadCenterCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterHeadCenterCellBackImage) + ")";

            CenterHeadRightCell.Height = CenterHeadHeight;
            CenterHeadRightCell.Width = CenterHeadRightCellWidth;
            CenterHeadRightCell.Style["overflow"] = "hidden";
            CenterHeadRightCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterHeadRightCellBackImage))
                CenterHeadRightCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterHead.Images.Right.gif")) + ")";
            else
                CenterHeadRightCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterHeadRightCellBackImage) + ")";
        }

        #endregion

        #region Center

        #region CenterUpdatePanel
        private UpdatePanel _centerUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CenterUpdatePanel
        {
            get { return _centerUpdatePanel; }
        }
        #endregion

        #region Center
        private Table _center;
        [Browsable(false)]
        public Table Center
        {
            get { return _center; }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Center"), Browsable(true), DefaultValue(typeof(Unit), "980px"), Bindable(true), DisplayName("Width")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterWidth
        {
            get
            {
                Object obj = ViewState["CenterWidth"];
                if (obj == null)
                    return Unit.Pixel(980);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterWidth"] = value;
            }
        }

        /// <summary>
        /// The content table gets a width only when CenterWidth is set; otherwise the browser sizes
        /// it.
        /// </summary>
        private void CenterPreRender(Object o, EventArgs e)
        {
            Center.Style["text-align"] = "left";
            Center.Style["vertical-align"] = "top";
            Center.CellPadding = 0;
            Center.CellSpacing = 0;
            Center.BorderWidth = 0;
            if (!CenterWidth.IsEmpty)
                Center.Width = CenterWidth;
        }
        #endregion

        #region CenterLeft
        private TableCell _centerLeft;
        [Browsable(false)]
        public TableCell CenterLeft
        {
            get { return _centerLeft; }
        }

        /// <summary>
        /// Width of the left column cell and of the menu control inside it. It is also subtracted
        /// when the right container is sized. The default is 150px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeft"), Browsable(true), DefaultValue(typeof(Unit), "150px"), Bindable(true), DisplayName("Width")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterLeftWidth
        {
            get
            {
                Object obj = ViewState["CenterLeftWidth"];
                if (obj == null)
                    return Unit.Pixel(150);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterLeftWidth"] = value;
            }
        }

        private UpdatePanel _centerLeftUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CenterLeftUpdatePanel
        {
            get { return _centerLeftUpdatePanel; }
        }

        /// <summary>
        /// Height auto lets the left column grow as titles expand.
        /// </summary>
        private void CenterLeftPreRender(Object o, EventArgs e)
        {
            CenterLeft.Width = CenterLeftWidth;
            CenterLeft.Style["height"] = "auto";
            CenterLeft.Style["vertical-align"] = "top";
            CenterLeft.Style["text-align"] = "left";
        }
        #endregion

        #region CenterRight
        private TableCell _centerRight;
        [Browsable(false)]
        public TableCell CenterRight
        {
            get { return _centerRight; }
        }

        /// <summary>
        /// The four padding properties are applied to the CenterRight cell itself; an empty one
        /// leaves that side unpadded. The background is tiled vertically along the cell's right
        /// edge.
        /// </summary>
        private void CenterRightPreRender(Object o, EventArgs e)
        {
            CenterRight.Style["background-color"] = "#ffffff";
            if (!CenterRightContainerPaddingBottom.IsEmpty)
                CenterRight.Style["padding-bottom"] = CenterRightContainerPaddingBottom.ToString();
            if (!CenterRightContainerPaddingLeft.IsEmpty)
                CenterRight.Style["padding-left"] = CenterRightContainerPaddingLeft.ToString();
            if (!CenterRightContainerPaddingRight.IsEmpty)
                CenterRight.Style["padding-right"] = CenterRightContainerPaddingRight.ToString();
            if (!CenterRightContainerPaddingTop.IsEmpty)
                CenterRight.Style["padding-top"] = CenterRightContainerPaddingTop.ToString();
            CenterRight.Style["vertical-align"] = "top";
            CenterRight.Style["text-align"] = "left";
            CenterRight.Style["background-position"] = "right top";
            CenterRight.Style["background-repeat"] = "repeat-y";
            if (String.IsNullOrEmpty(CenterRightBackImage))
                CenterRight.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterRight.Images.bg.gif")) + ")";
            else
                CenterRight.Style["background-image"] = "url(" + ResolveClientUrl(CenterRightBackImage) + ")";
            CenterRight.Style["overflow"] = "hidden";

            _centerRightContainer.Style["font-size"] = "12px";
            _centerRightContainer.Style["overflow"] = "hidden";
            _centerRightContainer.Style["height"] = "auto";
            // The container gets what is left of CenterWidth after the left column and the cell's
            // left and right padding. Value is the bare number, so the result is always written in
            // px. With defaults, 980 - 150 - 8 - 12 = 810, giving "810px". Top and bottom padding
            // play no part.
            if (!CenterWidth.IsEmpty)
            {
                Double width = CenterWidth.Value;
                if (!CenterLeftWidth.IsEmpty)
                    width -= CenterLeftWidth.Value;
                if (!CenterRightContainerPaddingLeft.IsEmpty)
                    width -= CenterRightContainerPaddingLeft.Value;
                if (!CenterRightContainerPaddingRight.IsEmpty)
                    width -= CenterRightContainerPaddingRight.Value;
                _centerRightContainer.Style["width"] = width.ToString() + "px";
            }
        }
        #endregion

        #region CenterRow
        private TableRow _centerRow;
        [Browsable(false)]
        public TableRow CenterRow
        {
            get { return _centerRow; }
        }
        #endregion

        private UpdatePanel _centerRightUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CenterRightUpdatePanel
        {
            get { return _centerRightUpdatePanel; }
        }

        #region CenterRightPlaceHolder
        private PlaceHolder _centerRightPlaceHolder;
        [Browsable(false)]
        public PlaceHolder CenterRightPlaceHolder
        {
            // Created on first access, which can happen in OnInit through UpdateAscx before
            // CreateControlHierarchy runs and reuses it. It holds at most one child, because
            // UpdateAscx clears it before each load.
            get
            {
                if (_centerRightPlaceHolder == null)
                    _centerRightPlaceHolder = new PlaceHolder();
                return _centerRightPlaceHolder;
            }
        }
        #endregion

        #region CenterRightContainerPaddingTop
        /// <summary>
        /// Top padding of the right cell. Empty by default, which leaves the top unpadded.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterRight"), Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterRightContainerPaddingTop", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterRightContainerPaddingTop
        {
            get
            {
                Object obj = ViewState["CenterRightContainerPaddingTop"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterRightContainerPaddingTop"] = value;
            }
        }
        #endregion

        #region CenterRightContainerPaddingLeft
        /// <summary>
        /// Left padding of the right cell, 8px when unset. It is also subtracted from the container
        /// width.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterRight"), Browsable(true), DefaultValue(typeof(Unit), "8px"), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterRightContainerPaddingLeft", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterRightContainerPaddingLeft
        {
            get
            {
                Object obj = ViewState["CenterRightContainerPaddingLeft"];
                if (obj == null)
                    return Unit.Pixel(8);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterRightContainerPaddingLeft"] = value;
            }
        }
        #endregion

        #region CenterRightContainerPaddingBottom
        /// <summary>
        /// Bottom padding of the right cell. Empty by default, and never subtracted from any width.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterRight"), Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterRightContainerPaddingBottom", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterRightContainerPaddingBottom
        {
            get
            {
                Object obj = ViewState["CenterRightContainerPaddingBottom"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterRightContainerPaddingBottom"] = value;
            }
        }
        #endregion

        #region CenterRightContainerPaddingRight
        /// <summary>
        /// Right padding of the right cell, 12px when unset. It is also subtracted from the
        /// container width.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterRight"), Browsable(true), DefaultValue(typeof(Unit), "12px"), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterRightContainerPaddingRight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterRightContainerPaddingRight
        {
            get
            {
                Object obj = ViewState["CenterRightContainerPaddingRight"];
                if (obj == null)
                    return Unit.Pixel(12);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterRightContainerPaddingRight"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Vertically repeated image at the right top of the content cell. Empty selects the
        /// embedded CenterRight bg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterRight"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterRightBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterRightBackImage
        {
            get
            {
                Object obj = ViewState["CenterRightBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterRightBackImage"] = value;
            }
        }

        /// <summary>
        /// Panel inside the right cell that holds the right update panel and the placeholder. Its
        /// width and 12px font size are set in CenterRightPreRender.
        /// </summary>
        private Panel _centerRightContainer;
        [Browsable(false)]
        public Panel CenterRightContainer
        {
            get { return _centerRightContainer; }
        }
        #endregion

        #region CenterEnd
        private Table _centerEndTable;
        [Browsable(false)]
        public Table CenterEndTable
        {
            get { return _centerEndTable; }
        }

        private TableRow _centerEndRow;
        [Browsable(false)]
        public TableRow CenterEndRow
        {
            get { return _centerEndRow; }
        }

        #region CenterEndCenterCell
        private TableCell _centerEndCenterCell;
        [Browsable(false)]
        public TableCell CenterEndCenterCell
        {
            get { return _centerEndCenterCell; }
        }

        /// <summary>
        /// Empty by default. The lower strip's center cell then gets CSS width auto and fills the
        /// remaining space.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true), DisplayName("CenterCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndCenterCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterEndCenterCellWidth
        {
            get
            {
                Object obj = ViewState["CenterEndCenterCellWidth"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterEndCenterCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("CenterCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndCenterCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterEndCenterCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterEndCenterCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterEndCenterCellBackImage"] = value;
            }
        }
        #endregion

        #region CenterEndLeftCell
        private TableCell _centerEndLeftCell;
        [Browsable(false)]
        public TableCell CenterEndLeftCell
        {
            get { return _centerEndLeftCell; }
        }

        /// <summary>
        /// Width of the lower strip's left cell, 10px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(typeof(Unit), "10px"), Bindable(true), DisplayName("LeftCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndLeftCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterEndLeftCellWidth
        {
            get
            {
                Object obj = ViewState["CenterEndLeftCellWidth"];
                if (obj == null)
                    return Unit.Pixel(10);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterEndLeftCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("LeftCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndLeftCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterEndLeftCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterEndLeftCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterEndLeftCellBackImage"] = value;
            }
        }
        #endregion

        #region CenterEndRightCell
        private TableCell _centerEndRightCell;
        [Browsable(false)]
        public TableCell CenterEndRightCell
        {
            get { return _centerEndRightCell; }
        }

        /// <summary>
        /// Width of the lower strip's right cell, 10px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(typeof(Unit), "10px"), Bindable(true), DisplayName("RightCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndRightCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterEndRightCellWidth
        {
            get
            {
                Object obj = ViewState["CenterEndRightCellWidth"];
                if (obj == null)
                    return Unit.Pixel(10);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterEndRightCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("RightCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndRightCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterEndRightCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterEndRightCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterEndRightCellBackImage"] = value;
            }
        }
        #endregion

        #region CenterEndMenuCell
        private TableCell _centerEndMenuCell;
        [Browsable(false)]
        public TableCell CenterEndMenuCell
        {
            get { return _centerEndMenuCell; }
        }

        /// <summary>
        /// Width of the lower strip's menu cell, 150px when unset, the same default as the left
        /// menu column.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(typeof(Unit), "150px"), Bindable(true), DisplayName("MenuCellWidth")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndMenuCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterEndMenuCellWidth
        {
            get
            {
                Object obj = ViewState["CenterEndMenuCellWidth"];
                if (obj == null)
                    return Unit.Pixel(150);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterEndMenuCellWidth"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("MenuCellBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndMenuCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterEndMenuCellBackImage
        {
            get
            {
                Object obj = ViewState["CenterEndMenuCellBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterEndMenuCellBackImage"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Height of the lower strip table and its four cells, 10px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterEnd"), Browsable(true), DefaultValue(typeof(Unit), "10px"), Bindable(true), DisplayName("Height")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterEndHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterEndHeight
        {
            get
            {
                Object obj = ViewState["CenterEndHeight"];
                if (obj == null)
                    return Unit.Pixel(10);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterEndHeight"] = value;
            }
        }

        private UpdatePanel _centerEndUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CenterEndUpdatePanel
        {
            get { return _centerEndUpdatePanel; }
        }

        /// <summary>
        /// Mirrors CenterHeadTablePreRender for the lower strip. It uses CenterWidth, or Width when
        /// CenterWidth is empty, and each cell takes its configured image or the embedded CenterEnd
        /// image for its position.
        /// </summary>
        private void CenterEndTablePreRender(Object o, EventArgs e)
        {
            CenterEndTable.Style["vertical-align"] = "top";
            CenterEndTable.Style["text-align"] = "left";
            CenterEndTable.CellPadding = 0;
            CenterEndTable.CellSpacing = 0;
            CenterEndTable.BorderWidth = Unit.Pixel(0);
            if (CenterWidth.IsEmpty)
                CenterEndTable.Width = Width;
            else
                CenterEndTable.Width = CenterWidth;
            CenterEndTable.Height = CenterEndHeight;
            CenterEndTable.Style["table-layout"] = "fixed";
            CenterEndTable.Style["overflow"] = "hidden";

            CenterEndMenuCell.Height = CenterEndHeight;
            CenterEndMenuCell.Width = CenterEndMenuCellWidth;
            CenterEndMenuCell.Style["overflow"] = "hidden";
            CenterEndMenuCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterEndMenuCellBackImage))
                CenterEndMenuCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterEnd.Images.Menu.gif")) + ")";
            else
                CenterEndMenuCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterEndMenuCellBackImage) + ")";

            CenterEndLeftCell.Height = CenterEndHeight;
            CenterEndLeftCell.Width = CenterEndLeftCellWidth;
            CenterEndLeftCell.Style["overflow"] = "hidden";
            CenterEndLeftCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterEndLeftCellBackImage))
                CenterEndLeftCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterEnd.Images.Left.gif")) + ")";
            else
                CenterEndLeftCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterEndLeftCellBackImage) + ")";

            CenterEndCenterCell.Height = CenterEndHeight;
            if (CenterEndCenterCellWidth.IsEmpty)
                CenterEndCenterCell.Style["width"] = "auto";
            else
                CenterEndCenterCell.Width = CenterEndCenterCellWidth;
            CenterEndCenterCell.Style["overflow"] = "hidden";
            CenterEndCenterCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterEndCenterCellBackImage))
                CenterEndCenterCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterEnd.Images.Center.gif")) + ")";
            else
                CenterEndCenterCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterEndCenterCellBackImage) + ")";

            CenterEndRightCell.Height = CenterEndHeight;
            CenterEndRightCell.Width = CenterEndRightCellWidth;
            CenterEndRightCell.Style["overflow"] = "hidden";
            CenterEndRightCell.Style["background-position"] = "left top";
            if (String.IsNullOrEmpty(CenterEndRightCellBackImage))
                CenterEndRightCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("CenterEnd.Images.Right.gif")) + ")";
            else
                CenterEndRightCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterEndRightCellBackImage) + ")";
        }
        #endregion

        #region CenterLeftMenu
        #region 事件
        /// <summary>
        /// Raised from RaisePostBackEvent after a click that matched a button, with that button's
        /// command name and argument. Selection and any user-control swap are already done when
        /// handlers run.
        /// </summary>
        [Category("Behavior"), Browsable(true), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuCommand", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public event CenterLeftMenuCommandEventHandler CenterLeftMenuCommand
        {
            add { Events.AddHandler(_commandObject, value); }
            remove { Events.RemoveHandler(_commandObject, value); }
        }
        protected virtual void OnCenterLeftMenuCommand(CenterLeftMenuCommandEventArgs e)
        {
            CenterLeftMenuCommandEventHandler handler = (CenterLeftMenuCommandEventHandler)Events[_commandObject];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised after a title click that matched a title, once every title has its new expanded
        /// state.
        /// </summary>
        [Category("Behavior"), Browsable(true), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuAction", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public event CenterLeftMenuActionEventHandler CenterLeftMenuAction
        {
            add { Events.AddHandler(_actionObject, value); }
            remove { Events.RemoveHandler(_actionObject, value); }
        }
        protected virtual void OnCenterLeftMenuAction(CenterLeftMenuActionEventArgs e)
        {
            CenterLeftMenuActionEventHandler handler = (CenterLeftMenuActionEventHandler)Events[_actionObject];
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region CenterLeftMenu
        private CenterLeftMenuControl _centerLeftMenu;
        [Browsable(false)]
        public CenterLeftMenuControl CenterLeftMenu
        {
            get { return _centerLeftMenu; }
        }

        private Panel _centerLeftMenuEnd;
        [Browsable(false)]
        public Panel CenterLeftMenuEnd
        {
            get { return _centerLeftMenuEnd; }
        }

        /// <summary>
        /// Panel that renders the titles and buttons of the left menu and serves as the postback
        /// target of their links. The links carry this control's UniqueID, so the page routes the
        /// posted argument to its IPostBackEventHandler, which hands it to the master. Its view
        /// state also carries the owner's CenterLeftMenuTitles.
        /// </summary>
        [ToolboxItem(false)]
        public sealed class CenterLeftMenuControl : Panel, IPostBackEventHandler, INamingContainer, IAsyncIDsExtender
        {
            private Master _owner;

            /// <summary>
            /// Client IDs of the menu buttons whose Ascx ends in .ascx. The rules match the header
            /// list: the list is empty unless AutomaticLoadControl is on.
            /// </summary>
            List<String> IAsyncIDsExtender.IDs
            {
                get
                {
                    List<String> ids = new List<String>();
                    if (_owner.AutomaticLoadControl)
                    {
                        foreach (CenterLeftMenuTitle title in _owner.CenterLeftMenuTitles)
                        {
                            foreach (CenterLeftMenuButton button in title.Buttons)
                            {
                                String ascx = button.Ascx;
                                if (ascx != String.Empty && ascx.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                                    ids.Add(button.Button.ClientID);
                            }
                        }
                    }
                    return ids;
                }
            }

            /// <summary>
            /// Forwards the argument unchanged; the master's RaisePostBackEvent parses it.
            /// </summary>
            void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
            { _owner.RaisePostBackEvent(eventArgument); }

            public CenterLeftMenuControl(Master owner)
            { _owner = owner; }

            protected override void OnPreRender(EventArgs e)
            {
                base.OnPreRender(e);
            }

            /// <summary>
            /// Styling happens in Render, so it reflects the final state after event handlers, such
            /// as a selection changed in a command handler. Each link's href calls __doPostBack
            /// with this control's UniqueID and "Title&amp;n" or "Button&amp;n". Titles are counted
            /// in one sequence and all buttons across titles in another. The same strings are
            /// registered for event validation, which ASP.NET allows only during Render, so exactly
            /// these arguments are accepted on the next postback.
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                if (!DesignMode)
                {
                    Style["vertical-align"] = "top";
                    Style["text-align"] = "left";
                    Width = _owner.CenterLeftWidth;
                    Style["float"] = "left";
                    Style["height"] = "auto";
                    Style["overflow"] = "hidden";
                    Int32 index = 0;
                    Int32 titleIndex = 0;
                    foreach (CenterLeftMenuTitle title in _owner.CenterLeftMenuTitles)
                    {
                        Page.ClientScript.RegisterForEventValidation(UniqueID, "Title&" + titleIndex.ToString());
                        title.Button.Attributes["href"] = "javascript:__doPostBack('" + UniqueID + "','Title&" + titleIndex.ToString() + "')";
                        titleIndex++;
                        title.Button.CausesValidation = true;
                        title.Button.Text = title.Text;
                        title.Button.ForeColor = title.ForeColor;
                        title.Button.Font.CopyFrom(title.Font);
                        title.Button.CommandName = title.CommandName;
                        title.Button.CommandArgument = title.CommandArgument;
                        title.Style["overflow"] = "hidden";
                        // Titles, their containers, buttons and the end panel use the owner's
                        // Width of 100 percent, so they fill the menu, whose own width is
                        // CenterLeftWidth.
                        title.Width = _owner.Width;
                        title.TitleContainer.Style["background-position"] = "left top";
                        title.TitleContainer.Width = _owner.Width;
                        title.TitleContainer.Height = _owner.CenterLeftMenuTitleHeight;
                        if (String.IsNullOrEmpty(_owner.CenterLeftMenuTitleBackImage))
                            title.TitleContainer.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) + ")";
                        else
                            title.TitleContainer.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.CenterLeftMenuTitleBackImage) + ")";
                        title.IconContainer.Style["float"] = "left";
                        title.IconContainer.Style["padding-top"] = "5px";
                        title.IconContainer.Style["padding-left"] = "1px";
                        title.IconContainer.Style["font-size"] = "0px";
                        title.IconContainer.Style["overflow"] = "hidden";
                        // An expanded title shows its content container with the expanded icon. A
                        // collapsed title hides the container with display none, so its buttons
                        // are still rendered but not shown.
                        if (title.IsExpanded)
                        {
                            if (_owner.CenterLeftMenuExpandedIcon == String.Empty)
                                title.Icon.ImageUrl = _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.Expanded.gif"));
                            else
                                title.Icon.ImageUrl = _owner.ResolveClientUrl(_owner.CenterLeftMenuExpandedIcon);
                            title.ContentContainer.Style["display"] = "";
                        }
                        else
                        {
                            if (_owner.CenterLeftMenuCollapseIcon == String.Empty)
                                title.Icon.ImageUrl = _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.Collapse.gif"));
                            else
                                title.Icon.ImageUrl = _owner.ResolveClientUrl(_owner.CenterLeftMenuCollapseIcon);
                            title.ContentContainer.Style["display"] = "none";
                        }
                        title.ButtonContainer.Style["float"] = "left";
                        title.ButtonContainer.Style["padding-top"] = "5px";
                        title.ButtonContainer.Style["padding-left"] = "0px";
                        title.ButtonContainer.Style["font-size"] = "0px";
                        title.ButtonContainer.Style["overflow"] = "hidden";
                        // When a title text width is set, long titles are cut with an ellipsis in
                        // a no-wrap container of that width, and the full text goes to the
                        // tooltip. When it is empty, the text is neither cut nor given a tooltip.
                        if (!_owner.CenterLeftMenuTitleTextWidth.IsEmpty)
                        {
                            title.Button.ToolTip = title.Text;
                            title.ButtonContainer.Style["white-space"] = "nowrap";
                            title.ButtonContainer.Style["text-overflow"] = "ellipsis";
                            title.ButtonContainer.Style["-o-text-overflow"] = "ellipsis";
                            title.ButtonContainer.Style["width"] = _owner.CenterLeftMenuTitleTextWidth.ToString();
                        }
                        title.Button.Style["font-size"] = "14px";
                        title.Button.Style["font-weight"] = "bold";
                        title.ContentContainer.Width = title.Width;
                        // A title without buttons gets a zero-height hidden content container,
                        // overriding the display value set above even when the title is expanded.
                        if (title.Buttons.Count == 0)
                        {
                            title.ContentContainer.Height = Unit.Pixel(0);
                            title.ContentContainer.Style["display"] = "none";
                        }
                        foreach (CenterLeftMenuButton button in title.Buttons)
                        {
                            Page.ClientScript.RegisterForEventValidation(UniqueID, "Button&" + index.ToString());
                            button.Button.Attributes["href"] = "javascript:__doPostBack('" + UniqueID + "','Button&" + index.ToString() + "')";
                            index++;
                            button.Button.CausesValidation = true;
                            button.Style["overflow"] = "hidden";
                            button.Style["background-position"] = "left top";
                            button.Style["white-space"] = "nowrap";
                            button.Style["text-overflow"] = "ellipsis";
                            button.Height = _owner.CenterLeftMenuButtonHeight;
                            button.Width = _owner.Width;
                            // A selected button gets the selected background and every other
                            // button the normal one. Each is either the configured URL or the
                            // embedded image.
                            if (button.IsSelected)
                            {
                                if (String.IsNullOrEmpty(_owner.CenterLeftMenuSelectedButtonBackImage))
                                    button.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.SelectedButtonBg.gif")) + ")";
                                else
                                    button.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.CenterLeftMenuSelectedButtonBackImage) + ")";
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(_owner.CenterLeftMenuButtonBackImage))
                                    button.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.ButtonBg.gif")) + ")";
                                else
                                    button.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.CenterLeftMenuButtonBackImage) + ")";
                            }
                            button.ButtonContainer.Height = _owner.CenterLeftMenuButtonHeight;
                            button.ButtonContainer.Width = _owner.Width;
                            button.ButtonContainer.Style["overflow"] = "hidden";
                            button.ButtonContainer.Style["font-size"] = "0px";
                            button.ButtonContainer.Style["padding-top"] = "5px";
                            button.ButtonContainer.Style["padding-left"] = "4px";
                            button.Button.Style["font-size"] = "12px";
                        }
                    }
                    // The end panel's visibility is set on every render, so a change to
                    // CenterLeftMenuShowEnd takes effect on the next render without a rebuild.
                    if (_owner.CenterLeftMenuShowEnd)
                    {
                        _owner.CenterLeftMenuEnd.Visible = true;
                        _owner.CenterLeftMenuEnd.Style["background-position"] = "left top";
                        _owner.CenterLeftMenuEnd.Width = _owner.Width;
                        _owner.CenterLeftMenuEnd.Height = _owner.CenterLeftMenuEndHeight;
                        if (String.IsNullOrEmpty(_owner.CenterLeftMenuEndBackImage))
                            _owner.CenterLeftMenuEnd.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.GetWebResourceUrl("CenterLeftMenu.Images.EndBg.gif")) + ")";
                        else
                            _owner.CenterLeftMenuEnd.Style["background-image"] = "url(" + _owner.ResolveClientUrl(_owner.CenterLeftMenuEndBackImage) + ")";
                    }
                    else
                        _owner.CenterLeftMenuEnd.Visible = false;
                }


                // Also reached in design mode, where the styling above is skipped and the base
                // panel renders as it is.
                if (this.Page != null)
                    Page.VerifyRenderingInServerForm(this);
                base.Render(writer);
            }

            /// <summary>
            /// Reads the Pair written by SaveViewState below: First is the panel's own state and
            /// Second is the titles collection's state.
            /// </summary>
            protected override void LoadViewState(object savedState)
            {
                Pair state = savedState as Pair;

                if (state.First != null)
                    base.LoadViewState(state.First);
                if (state.Second != null)
                    (_owner.CenterLeftMenuTitles as IStateManager).LoadViewState(state.Second);
            }

            /// <summary>
            /// Always returns a Pair, even when both parts are null. The owner's field is checked
            /// rather than the property, so saving never creates an empty titles collection.
            /// </summary>
            protected override object SaveViewState()
            {
                Pair state = new Pair();

                state.First = base.SaveViewState();
                state.Second = (_owner._centerLeftMenuTitles == null) ? null : (_owner.CenterLeftMenuTitles as IStateManager).SaveViewState();

                return state;
            }

            /// <summary>
            /// Tracking starts on the titles only if the collection already exists. A collection
            /// created later starts tracking in the CenterLeftMenuTitles getter.
            /// </summary>
            protected override void TrackViewState()
            {
                base.TrackViewState();

                if (_owner._centerLeftMenuTitles != null)
                    (_owner._centerLeftMenuTitles as IStateManager).TrackViewState();
            }

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu")]
        [DisplayName("Titles"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), Editor(typeof(LeftMenuTitleCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuTitles", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public LeftMenuTitleCollection CenterLeftMenuTitles
        {
            // Created on first read. If the master is already tracking view state, the new
            // collection starts tracking too, so later expansion and selection changes are
            // recorded.
            get
            {
                if (_centerLeftMenuTitles == null)
                {
                    _centerLeftMenuTitles = new LeftMenuTitleCollection();
                    if (IsTrackingViewState)
                        (_centerLeftMenuTitles as IStateManager).TrackViewState();
                }
                return _centerLeftMenuTitles;
            }
        }
        private LeftMenuTitleCollection _centerLeftMenuTitles;

        /// <summary>
        /// Height of each menu button and of its button container, 26px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(typeof(Unit), "26px"), Bindable(true), DisplayName("ButtonHeight")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuButtonHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit CenterLeftMenuButtonHeight
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuButtonHeight"];
                if (obj == null)
                    return Unit.Pixel(26);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterLeftMenuButtonHeight"] = value;
            }
        }

        /// <summary>
        /// Background of unselected buttons. Empty selects the embedded ButtonBg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("ButtonBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuButtonBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuButtonBackImage
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuButtonBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuButtonBackImage"] = value;
            }
        }

        /// <summary>
        /// Height of the panel below the last title, used only while CenterLeftMenuShowEnd is true.
        /// The default is 6px.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(typeof(Unit), "6px"), Bindable(true), DisplayName("EndHeight")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuEndHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CenterLeftMenuEndHeight
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuEndHeight"];
                if (obj == null)
                    return Unit.Pixel(6);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterLeftMenuEndHeight"] = value;
            }
        }

        /// <summary>
        /// Background of the end panel. Empty selects the embedded EndBg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("EndBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuEndBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuEndBackImage
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuEndBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuEndBackImage"] = value;
            }
        }

        /// <summary>
        /// Icon shown on expanded titles. Empty selects the embedded Expanded image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("ExpandedIcon")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuExpandedIcon", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuExpandedIcon
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuExpandedIcon"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuExpandedIcon"] = value;
            }
        }

        /// <summary>
        /// Icon shown on collapsed titles. Empty selects the embedded Collapse image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("CollapseIcon")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuCollapseIcon", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuCollapseIcon
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuCollapseIcon"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuCollapseIcon"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(false), Bindable(true), DisplayName("MultiLine")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuMultiLine", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Boolean CenterLeftMenuMultiLine
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuMultiLine"];
                if (obj == null)
                    return false;
                return (Boolean)obj;
            }
            // Turning MultiLine off keeps only the first expanded title open, matching the
            // single-open rule RaisePostBackEvent applies in that mode. Example: expanded flags
            // [false, true, true] become [false, true, false]. Turning it on changes no title.
            set
            {
                if (!value)
                {
                    Boolean keepNextExpanded= true;
                    foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
                    {
                        if (keepNextExpanded && title.IsExpanded)
                            keepNextExpanded = false;
                        else
                            title.IsExpanded = false;
                    }
                }
                ViewState["CenterLeftMenuMultiLine"] = value;
            }
        }

        /// <summary>
        /// True by default, so the end panel is shown unless this is turned off.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(true), Bindable(true), DisplayName("ShowEnd")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuShowEnd", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Boolean CenterLeftMenuShowEnd
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuShowEnd"];
                if (obj == null)
                    return true;
                return (Boolean)obj;
            }
            set
            {
                ViewState["CenterLeftMenuShowEnd"] = value;
            }
        }

        /// <summary>
        /// Empty by default, which leaves title text without truncation. A set width enables the
        /// ellipsis handling in CenterLeftMenuControl.Render.
        /// </summary>
        [Category("Layout"), Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuTitleTextWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit CenterLeftMenuTitleTextWidth
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuTitleTextWidth"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterLeftMenuTitleTextWidth"] = value;
            }
        }

        /// <summary>
        /// Height of each title bar, 29px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(typeof(Unit), "29px"), Bindable(true), DisplayName("TitleHeight")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuTitleHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public virtual Unit CenterLeftMenuTitleHeight
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuTitleHeight"];
                if (obj == null)
                    return Unit.Pixel(29);
                return (Unit)obj;
            }
            set
            {
                ViewState["CenterLeftMenuTitleHeight"] = value;
            }
        }

        /// <summary>
        /// Background of each title bar. Empty selects the embedded TitleBg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("TitleBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuTitleBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuTitleBackImage
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuTitleBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuTitleBackImage"] = value;
            }
        }

        /// <summary>
        /// Background of the selected button. Empty selects the embedded SelectedButtonBg image.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("CenterLeftMenu"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("SelectedButtonBackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CenterLeftMenuSelectedButtonBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CenterLeftMenuSelectedButtonBackImage
        {
            get
            {
                Object obj = ViewState["CenterLeftMenuSelectedButtonBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CenterLeftMenuSelectedButtonBackImage"] = value;
            }
        }
        #endregion
        #endregion

        #region AutomaticLoadControl
        /// <summary>
        /// Off by default. When on, a menu button or header item whose Ascx ends in .ascx replaces
        /// the right-hand user control on click, and both ID lists include those controls. OnInit
        /// reloads the remembered control whatever this setting is.
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue(false), Bindable(true), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_AutomaticLoadControl", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public bool AutomaticLoadControl
        {
            get
            {
                Object obj = ViewState["AutomaticLoadControl"];
                if (obj == null)
                    return false;
                return (Boolean)obj;
            }
            set
            {
                ViewState["AutomaticLoadControl"] = value;
            }
        }
        #endregion

        #region SaveConversation

        /// <summary>
        /// Clears every button selection and leaves expanded titles as they are.
        /// </summary>
        public void ResetDefault()
        {
            ResetDefault(false);
        }

        /// <summary>
        /// Clears every button selection, and with true also collapses every title, then refreshes
        /// the left menu panel. The right-hand user control and the remembered path are left
        /// unchanged. The panel exists only after child controls are built outside design mode.
        /// </summary>
        public void ResetDefault(Boolean isCollapseTitle)
        {
            foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
            {
                if (isCollapseTitle)
                {
                    if (title.IsExpanded)
                        title.IsExpanded = false;
                }
                foreach (CenterLeftMenuButton button in title.Buttons)
                {
                    if (button.IsSelected)
                        button.IsSelected = false;
                }
            }
            _centerLeftUpdatePanel.Update();
        }

        /// <summary>
        /// Reloads the remembered user control, or DefaultAscx if nothing is stored yet. OnInit
        /// relies on this on every request.
        /// </summary>
        public Control UpdateAscx()
        {
            return UpdateAscx(String.Empty);
        }

        /// <summary>
        /// Switches to DefaultAscx and remembers it. When DefaultAscx is empty, it acts like
        /// UpdateAscx() and reloads whatever is stored.
        /// </summary>
        public Control DefaultUpdateAscx()
        {
            return UpdateAscx(DefaultAscx);
        }

        /// <summary>
        /// Key under which the current user-control path is stored in the store CacheMode selects;
        /// in cookie mode it is also the cookie name. Two masters with the same CacheName and mode
        /// share one remembered path.
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue("Ascx"), Bindable(true), BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CacheName", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CacheName
        {
            get
            {
                Object obj = ViewState["CacheName"];
                if (obj == null)
                    return "Ascx";
                return (String)obj;
            }
            set
            {
                ViewState["CacheName"] = value;
            }
        }

        /// <summary>
        /// Cookie by default, so the path is kept by the browser and sent back with each request.
        /// Session keeps it per session, while Application and Cache keep one value for the whole
        /// application.
        /// </summary>
        [Bindable(true), DefaultValue(typeof(CacheConversationMode), "Cookie")]
        public CacheConversationMode CacheMode
        {
            get
            {
                Object obj = ViewState["CacheMode"];
                if (obj == null)
                    return CacheConversationMode.Cookie;
                return (CacheConversationMode)obj;
            }
            set
            {
                ViewState["CacheMode"] = value;
            }
        }

        /// <summary>
        /// Marks as selected every button whose Ascx equals the path, compared case-insensitively,
        /// and clears the rest; a flag is written only when it changes. Example: after loading
        /// "~/a.ascx", a button with "~/A.ASCX" is selected and one with "~/b.ascx" is not.
        /// </summary>
        private void UpdateAscxButton(String ascx)
        {
            foreach (CenterLeftMenuTitle title in CenterLeftMenuTitles)
            {
                foreach (CenterLeftMenuButton button in title.Buttons)
                {
                    Boolean isSelected = String.Equals(button.Ascx, ascx, StringComparison.InvariantCultureIgnoreCase);
                    if (button.IsSelected != isSelected)
                        button.IsSelected = isSelected;
                }
            }
        }

        /// <summary>
        /// All four stores make the same decision. With nothing stored, an empty argument loads and
        /// stores DefaultAscx if set, and otherwise loads nothing and returns null; a given path is
        /// loaded and stored. With a value stored, an empty argument reloads it, and a given path
        /// replaces it and is loaded. The loaded control always gets the fixed ID "Ascx", so its
        /// state and events map to the same ID on the next postback, and the menu buttons are
        /// re-marked.
        /// </summary>
        public Control UpdateAscx(String ascx)
        {
            Control control = null;
            // Clearing first keeps at most one user control in the placeholder. With no path and
            // no default, the placeholder stays empty.
            CenterRightPlaceHolder.Controls.Clear();
            String cacheName = CacheName;
            switch (CacheMode)
            {
                // Application state is one store for the whole application, so the path kept here
                // is the same for every visitor until it is replaced.
                case CacheConversationMode.Application:
                    if (Page.Application[cacheName] == null)
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            if (DefaultAscx != String.Empty)
                            {
                                control = Page.LoadControl(DefaultAscx);
                                control.ID = "Ascx";
                                CenterRightPlaceHolder.Controls.Add(control);
                                Page.Application[cacheName] = DefaultAscx;
                                UpdateAscxButton(DefaultAscx);
                            }
                        }
                        else
                        {
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            Page.Application[cacheName] = ascx;
                            UpdateAscxButton(ascx);
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            control = Page.LoadControl(Page.Application[cacheName].ToString());
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(Page.Application[cacheName].ToString());
                        }
                        else
                        {
                            Page.Application[cacheName] = ascx;
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(ascx);
                        }
                    }
                    break;
                // The cache indexer stores the path without a dependency or expiration of its own.
                // If the cache drops the entry, the next call behaves as if nothing were stored
                // and falls back to DefaultAscx.
                case CacheConversationMode.Cache:
                    if (Page.Cache[cacheName] == null)
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            if (DefaultAscx != String.Empty)
                            {
                                control = Page.LoadControl(DefaultAscx);
                                control.ID = "Ascx";
                                CenterRightPlaceHolder.Controls.Add(control);
                                Page.Cache[cacheName] = DefaultAscx;
                                UpdateAscxButton(DefaultAscx);
                            }
                        }
                        else
                        {
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            Page.Cache[cacheName] = ascx;
                            UpdateAscxButton(ascx);
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            control = Page.LoadControl(Page.Cache[cacheName].ToString());
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(Page.Cache[cacheName].ToString());
                        }
                        else
                        {
                            Page.Cache[cacheName] = ascx;
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(ascx);
                        }
                    }
                    break;
                // The cookie is written with Expires set to DateTime.MaxValue, so it persists in
                // the browser. A cookie read from the request is sent back through
                // Response.Cookies.Set, so its new value and expiry reach the client. Example:
                // clicking a button with "~/a.ascx" sets the cookie named by CacheName to that
                // path, and the next request's OnInit loads "~/a.ascx" again.
                case CacheConversationMode.Cookie:
                    HttpCookie cookie = Page.Request.Cookies[cacheName];
                    // The client sends the cookie back: only an .ascx path, as UpdateAscx stores, is loaded.
                    if (cookie != null && !cookie.Value.EndsWith(".ascx", StringComparison.InvariantCultureIgnoreCase))
                        cookie = null;
                    if (cookie == null)
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            if (DefaultAscx != String.Empty)
                            {
                                control = Page.LoadControl(DefaultAscx);
                                control.ID = "Ascx";
                                CenterRightPlaceHolder.Controls.Add(control);
                                cookie = new HttpCookie(cacheName);
                                cookie.Expires = DateTime.MaxValue;
                                cookie.Value = DefaultAscx;
                                Page.Response.Cookies.Add(cookie);
                                UpdateAscxButton(DefaultAscx);
                            }
                        }
                        else
                        {
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            cookie = new HttpCookie(cacheName);
                            cookie.Expires = DateTime.MaxValue;
                            cookie.Value = ascx;
                            Page.Response.Cookies.Add(cookie);
                            UpdateAscxButton(ascx);
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            control = Page.LoadControl(cookie.Value);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(cookie.Value);
                        }
                        else
                        {
                            cookie.Value = ascx;
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(ascx);
                        }
                        cookie.Expires = DateTime.MaxValue;
                        Page.Response.Cookies.Set(cookie);
                    }
                    break;
                // Session mode needs session state for the page, since Page.Session throws when
                // session state is not available.
                case CacheConversationMode.Session:
                    if (Page.Session[cacheName] == null)
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            if (DefaultAscx != String.Empty)
                            {
                                control = Page.LoadControl(DefaultAscx);
                                control.ID = "Ascx";
                                CenterRightPlaceHolder.Controls.Add(control);
                                Page.Session[cacheName] = DefaultAscx;
                                UpdateAscxButton(DefaultAscx);
                            }
                        }
                        else
                        {
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            Page.Session[cacheName] = ascx;
                            UpdateAscxButton(ascx);
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(ascx))
                        {
                            control = Page.LoadControl(Page.Session[cacheName].ToString());
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(Page.Session[cacheName].ToString());
                        }
                        else
                        {
                            Page.Session[cacheName] = ascx;
                            control = Page.LoadControl(ascx);
                            control.ID = "Ascx";
                            CenterRightPlaceHolder.Controls.Add(control);
                            UpdateAscxButton(ascx);
                        }
                    }
                    break;
            }
            // The right panel does not exist during OnInit or in design mode, so Update is
            // requested only once the panel has been built.
            if (_centerRightUpdatePanel != null)
                _centerRightUpdatePanel.Update();
            return control;
        }

        /// <summary>
        /// Puts an already created user control into the placeholder and remembers its path as
        /// TemplateSourceDirectory + "/" + AscxFileName, so the next request's OnInit reloads the
        /// same file. Example: "/app/Modules" and "List.ascx" give "/app/Modules/List.ascx". A null
        /// or non-UserControl argument raises ArgumentOutOfRangeException, and the control must
        /// also implement IAscxFileName or the cast throws. Menu button selection is left
        /// unchanged.
        /// </summary>
        public void UpdateAscx(Control ascx)
        {
            if (ascx == null || !(ascx is UserControl))
                throw new ArgumentOutOfRangeException();

            CenterRightPlaceHolder.Controls.Clear();
            String cacheName = CacheName;
            switch (CacheMode)
            {
                case CacheConversationMode.Application:
                    Page.Application[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                    ascx.ID = "Ascx";
                    CenterRightPlaceHolder.Controls.Add(ascx);
                    break;
                case CacheConversationMode.Cache:
                    Page.Cache[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                    ascx.ID = "Ascx";
                    CenterRightPlaceHolder.Controls.Add(ascx);
                    break;
                case CacheConversationMode.Cookie:
                    HttpCookie cookie = Page.Request.Cookies[cacheName];
                    if (cookie == null)
                    {
                        cookie = new HttpCookie(cacheName);
                        cookie.Expires = DateTime.MaxValue;
                        cookie.Value = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                        Page.Response.Cookies.Add(cookie);
                    }
                    else
                    {
                        cookie.Value = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                        cookie.Expires = DateTime.MaxValue;
                        Page.Response.Cookies.Set(cookie);
                    }
                    ascx.ID = "Ascx";
                    CenterRightPlaceHolder.Controls.Add(ascx);
                    break;
                case CacheConversationMode.Session:
                    Page.Session[cacheName] = ascx.TemplateSourceDirectory + "/" + ((IAscxFileName)ascx).AscxFileName;
                    ascx.ID = "Ascx";
                    CenterRightPlaceHolder.Controls.Add(ascx);
                    break;
            }
            if (_centerRightUpdatePanel != null)
                _centerRightUpdatePanel.Update();
        }

        /// <summary>
        /// Loaded when nothing is remembered yet. When it is empty, the right area stays empty in
        /// that case.
        /// </summary>
        [Bindable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String DefaultAscx
        {
            get
            {
                Object obj = ViewState["DefaultAscx"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["DefaultAscx"] = value;
            }
        }
        #endregion

        #region BackImage
        /// <summary>
        /// Repeated horizontally from the top left of the outer div. Empty selects the embedded
        /// Master body image.
        /// </summary>
        [Category("Appearance"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_BackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String BackImage
        {
            get
            {
                Object obj = ViewState["BackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["BackImage"] = value;
            }
        }
        #endregion

        #region BackColor
        /// <summary>
        /// Returns the default HTML color whenever no color is set, so OnPreRender always writes a
        /// background color. Assigning Color.Empty therefore restores the default rather than
        /// removing the color.
        /// </summary>
        [Category("Appearance"), Browsable(true), DefaultValue(typeof(Color), "#4296ce"), Bindable(true)]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_BackColor", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public override Color BackColor
        {
            get
            {
                if (base.BackColor.IsEmpty)
                    return System.Drawing.ColorTranslator.FromHtml("#4296ce");
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        #endregion

        #region Copyright

        #region CopyrightUpdatePanel
        private UpdatePanel _copyrightUpdatePanel;
        [Browsable(false)]
        public UpdatePanel CopyrightUpdatePanel
        {
            get { return _copyrightUpdatePanel; }
        }
        #endregion

        #region CopyrightRow
        private TableRow _copyrightRow;
        [Browsable(false)]
        public TableRow CopyrightRow
        {
            get { return _copyrightRow; }
        }
        #endregion

        #region CopyrightCell
        private TableCell _copyrightCell;
        [Browsable(false)]
        public TableCell CopyrightCell
        {
            get { return _copyrightCell; }
        }
        #endregion

        #region Copyright
        private Table _copyright;
        [Browsable(false)]
        public Table Copyright
        {
            get { return _copyright; }
        }
        #endregion

        /// <summary>
        /// First choice for the footer width. Empty falls back to CenterWidth and then to Width.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Copyright"), Browsable(true), DefaultValue(typeof(Unit), ""), Bindable(true), DisplayName("Width")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CopyrightWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CopyrightWidth
        {
            get
            {
                Object obj = ViewState["CopyrightWidth"];
                if (obj == null)
                    return Unit.Empty;
                return (Unit)obj;
            }
            set
            {
                ViewState["CopyrightWidth"] = value;
            }
        }

        /// <summary>
        /// Height of the footer table, 51px when unset.
        /// </summary>
        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Copyright"), Browsable(true), DefaultValue(typeof(Unit), "51px"), Bindable(true), DisplayName("Height")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CopyrightHeight", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public Unit CopyrightHeight
        {
            get
            {
                Object obj = ViewState["CopyrightHeight"];
                if (obj == null)
                    return Unit.Pixel(51);
                return (Unit)obj;
            }
            set
            {
                ViewState["CopyrightHeight"] = value;
            }
        }

        [BrisaVik.SDK.Web.ComponentModel.Design.SRCategory("Copyright"), Browsable(true), DefaultValue(""), Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor)), Bindable(true), DisplayName("BackImage")]
        [BrisaVik.SDK.Web.ComponentModel.Design.SRDescription("Manage_Master_CopyrightBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        public String CopyrightBackImage
        {
            get
            {
                Object obj = ViewState["CopyrightBackImage"];
                if (obj == null)
                    return String.Empty;
                return (String)obj;
            }
            set
            {
                ViewState["CopyrightBackImage"] = value;
            }
        }

        private void CopyrightPreRender(Object o, EventArgs e)
        {
            if (!CopyrightWidth.IsEmpty)
                _copyright.Width = CopyrightWidth;
            else if (!CenterWidth.IsEmpty)
                _copyright.Width = CenterWidth;
            else
                _copyright.Width = Width;
            _copyright.CellPadding = 0;
            _copyright.CellSpacing = 0;
            _copyright.BorderWidth = Unit.Pixel(0);
            _copyright.Style["vertical-align"] = "top";
            _copyright.Style["text-align"] = "left";
            _copyright.Style["table-layout"] = "fixed";
            _copyright.Height = CopyrightHeight;
            _copyright.Style["background-position"] = "center";
            _copyright.Style["background-repeat"] = "no-repeat";
            if (String.IsNullOrEmpty(CopyrightBackImage))
                _copyright.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Copyright.Images.Copyright.gif")) + ")";
            else
                _copyright.Style["background-image"] = "url(" + ResolveClientUrl(CopyrightBackImage) + ")";
            _copyrightCell.Style["width"] = "auto";
        }
        #endregion
    }
}
