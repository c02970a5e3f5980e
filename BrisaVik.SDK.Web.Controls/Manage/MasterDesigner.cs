using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;
using BrisaVik.SDK.Web.Controls.Properties;
using System.Drawing;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// Designer attached to a Master control; every member except TemplateGroups reads the control
    /// through _Master, which Initialize assigns.
    /// </summary>
    internal sealed class MasterDesigner : CompositeControlDesigner
    {
        /// <summary>
        /// The designed component, cast once in Initialize; CreateChildControls and
        /// GetDesignTimeHtml dereference it without a null check, so Initialize must run before
        /// them.
        /// </summary>
        private Master _Master;

        #region 属性
        /// <summary>
        /// Returning false stops the designer from offering drag handles, so the preview size comes
        /// only from the control's own Width and Height settings.
        /// </summary>
        public override bool AllowResize
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a new collection on every read, so the groups always reflect the component
        /// currently attached rather than a cached copy.
        /// </summary>
        public override TemplateGroupCollection TemplateGroups
        {
            get
            {
                TemplateGroupCollection Collection = new TemplateGroupCollection();

                TemplateGroup Group;
                TemplateDefinition Definition;

                // Reads the base designer's Component rather than _Master, so this property works
                // even if asked for before Initialize has stored the field.
                Master Control = (Master)Component;

                // Each TemplateDefinition pairs a display name with the template property of the
                // same name on the control; the final false argument means the template may hold
                // any content, not only server controls.
                Group = new TemplateGroup("Head");
                Definition = new TemplateDefinition(this, "HeadLogoTemplate", Control, "HeadLogoTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Definition = new TemplateDefinition(this, "HeadLogoutTemplate", Control, "HeadLogoutTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Collection.Add(Group);

                // Only the menu, left and center cells of the center head are editable as
                // templates; the right cell is styled in GetDesignTimeHtml but has no template
                // here.
                Group = new TemplateGroup("CenterHead");
                Definition = new TemplateDefinition(this, "CenterHeadMenuCellTemplate", Control, "CenterHeadMenuCellTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Definition = new TemplateDefinition(this, "CenterHeadLeftCellTemplate", Control, "CenterHeadLeftCellTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Definition = new TemplateDefinition(this, "CenterHeadCenterCellTemplate", Control, "CenterHeadCenterCellTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Collection.Add(Group);

                Group = new TemplateGroup("Copyright");
                Definition = new TemplateDefinition(this, "CopyrightContentTemplate", Control, "CopyrightContentTemplate", false);
                Group.AddTemplateDefinition(Definition);
                Collection.Add(Group);

                return Collection;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the control tree so that the preview rendered afterwards reflects the current
        /// property values; GetDesignTimeHtml calls this first.
        /// </summary>
        protected override void CreateChildControls()
        {
            // The base call rebuilds the Master's own children first, so the nested items walked
            // below belong to the fresh tree.
            base.CreateChildControls();

            // Each head item is itself a composite control, so its children are recreated through
            // the designer accessor interface rather than relying on the parent rebuild alone.
            foreach (HeadItem Item in _Master.HeadItems)
            {
                ((ICompositeControlDesignerAccessor)Item).RecreateChildControls();
            }
            // For every menu title, the buttons inside it are recreated before the title itself.
            foreach (CenterLeftMenuTitle Title in _Master.CenterLeftMenuTitles)
            {
                // An empty Buttons collection simply skips this inner loop; the title is still
                // recreated.
                foreach (CenterLeftMenuButton Button in Title.Buttons)
                {
                    ((ICompositeControlDesignerAccessor)Button).RecreateChildControls();
                }
                ((ICompositeControlDesignerAccessor)Title).RecreateChildControls();
            }
        }

        #region 方法
        /// <summary>
        /// Called by the design host when the designer is attached, and so before any preview or
        /// template request.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent Component)
        {
            base.Initialize(Component);
            // The cast throws an InvalidCastException if the designer is ever attached to a
            // component that is not a Master.
            _Master = (Master)Component;

            // Asks the host to request design-time HTML only after the control has finished
            // loading, and enables template-editing mode, which the groups from TemplateGroups
            // rely on.
            SetViewFlags(ViewFlags.DesignTimeHtmlRequiresLoadComplete, true);
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }
        /// <summary>
        /// Returns the HTML shown on the design surface; on any exception it returns the exception
        /// text instead, so a bad property value shows up as text rather than as an empty preview.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            string str;
            try
            {
                // Runs before any styling so that every part styled below belongs to the freshly
                // built tree; styling first would touch controls that are then replaced.
                CreateChildControls();

                // From here on, the method writes its results directly onto the style collections
                // and properties of the live control objects before rendering them.
                _Master.Style["height"] = "auto";
                _Master.Style["text-align"] = "left";
                _Master.Style["vertical-align"] = "top";
                _Master.Style["background-position"] = "left top";
                _Master.Style["background-repeat"] = "repeat-x";
                // Each background image follows the same rule: an empty or null setting falls back
                // to an image embedded in the assembly, reached through GetWebResourceUrl;
                // otherwise the configured path is used, and either value is resolved to a client
                // URL and wrapped in a CSS url() value.
                if (string.IsNullOrEmpty(_Master.BackImage))
                {
                    _Master.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Master.Images.body.gif")) + ")";
                }
                else
                {
                    _Master.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.BackImage) + ")";
                }
                _Master.Style["background-color"] = ColorTranslator.ToHtml(_Master.BackColor);

                // The head table takes the control's full Width and the HeadHeight; fixed table
                // layout makes the browser honour the explicit cell widths set below instead of
                // sizing cells to their content.
                _Master.HeadTable.CellPadding = 0;
                _Master.HeadTable.CellSpacing = 0;
                _Master.HeadTable.BorderWidth = 0;
                _Master.HeadTable.Width = _Master.Width;
                _Master.HeadTable.Height = _Master.HeadHeight;
                _Master.HeadTable.Style["table-layout"] = "fixed";
                _Master.HeadTable.Style["background-repeat"] = "repeat-x";
                // The head strip's background repeats horizontally across the whole table width.
                if (string.IsNullOrEmpty(_Master.HeadBackImage))
                {
                    _Master.HeadTable.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Head.Images.bg.gif")) + ")";
                }
                else
                {
                    _Master.HeadTable.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.HeadBackImage) + ")";
                }

                // The row and every head cell receive the same HeadHeight, so the logo, item and
                // logout cells line up at one height.
                _Master.HeadRow.Height = _Master.HeadHeight;

                _Master.HeadLogoCell.Height = _Master.HeadHeight;
                _Master.HeadLogoCell.Width = _Master.HeadLogoCellWidth;
                _Master.HeadLogoCell.Style["overflow"] = "hidden";
                _Master.HeadLogoCell.Style["background-repeat"] = "no-repeat";
                _Master.HeadLogoCell.Style["text-align"] = "left";
                if (string.IsNullOrEmpty(_Master.HeadLogoBackImage))
                {
                    _Master.HeadLogoCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Head.Images.logobg.gif")) + ")";
                }
                else
                {
                    _Master.HeadLogoCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.HeadLogoBackImage) + ")";
                }

                // The cells that hold head items use the item background image, while the HeadItem
                // controls inside them use the separator image below, so both layers render
                // together.
                foreach (TableCell Cell in _Master.HeadItemCells)
                {
                    Cell.Height = _Master.HeadHeight;
                    Cell.Width = _Master.HeadItemWidth;
                    Cell.Style["text-align"] = "left";
                    Cell.Style["overflow"] = "hidden";
                    Cell.Style["background-repeat"] = "repeat-x";
                    Cell.Style["background-position"] = "left top";
                    if (string.IsNullOrEmpty(_Master.HeadItemBackImage))
                    {
                        Cell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Head.Images.itembg.gif")) + ")";
                    }
                    else
                    {
                        Cell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.HeadItemBackImage) + ")";
                    }
                }
                // Every head item receives the shared HeadItemWidth and HeadHeight, so items
                // cannot be sized one by one in the preview.
                foreach (HeadItem Item in _Master.HeadItems)
                {
                    Item.Height = _Master.HeadHeight;
                    Item.Width = _Master.HeadItemWidth;
                    Item.Style["text-align"] = "center";
                    Item.Style["overflow"] = "hidden";
                    Item.Style["background-repeat"] = "no-repeat";
                    Item.Style["background-position"] = "left top";
                    // HeadSecludeBackImage serves both the head items and the logout cell further
                    // down, so changing it affects both places.
                    if (string.IsNullOrEmpty(_Master.HeadSecludeBackImage))
                    {
                        Item.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Head.Images.seclude.gif")) + ")";
                    }
                    else
                    {
                        Item.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.HeadSecludeBackImage) + ")";
                    }

                    // The item's top panel height works as top padding for the item content, for
                    // example a HeadItemPaddingTop of 10px pushes the content 10px down.
                    Item.TopPanel.Height = _Master.HeadItemPaddingTop;
                }

                // The logout cell has no fixed width: "auto" lets it take whatever space remains
                // after the logo and item cells.
                _Master.HeadLogoutCell.Height = _Master.HeadHeight;
                _Master.HeadLogoutCell.Style["width"] = "auto";
                _Master.HeadLogoutCell.Style["background-repeat"] = "no-repeat";
                _Master.HeadLogoutCell.Style["background-position"] = "left top";
                _Master.HeadLogoutCell.Style["vertical-align"] = "middle";
                _Master.HeadLogoutCell.Style["text-align"] = "right";
                _Master.HeadLogoutCell.Style["padding-right"] = "8px";
                _Master.HeadLogoutCell.Style["padding-left"] = "8px";
                _Master.HeadLogoutCell.Style["overflow"] = "hidden";
                // Uses the same separator image and fallback as the head items above.
                if (string.IsNullOrEmpty(_Master.HeadSecludeBackImage))
                {
                    _Master.HeadLogoutCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Head.Images.seclude.gif")) + ")";
                }
                else
                {
                    _Master.HeadLogoutCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.HeadSecludeBackImage) + ")";
                }

                // The center head table's width comes from CenterWidth, or from the control's
                // Width when CenterWidth is empty; the center-end table further down uses the same
                // rule.
                _Master.CenterHeadTable.CellPadding = 0;
                _Master.CenterHeadTable.CellSpacing = 0;
                // Unit.IsEmpty is true only when no width was set, so an explicit 0px still counts
                // as set and is used.
                if (_Master.CenterWidth.IsEmpty)
                {
                    _Master.CenterHeadTable.Width = _Master.Width;
                }
                else
                {
                    _Master.CenterHeadTable.Width = _Master.CenterWidth;
                }
                _Master.CenterHeadTable.Height = _Master.CenterHeadHeight;
                _Master.CenterHeadTable.Style["table-layout"] = "fixed";
                _Master.CenterHeadTable.Style["overflow"] = "hidden";

                // The menu, left and right cells of the center head get fixed widths, and every
                // cell takes CenterHeadHeight as its height.
                _Master.CenterHeadMenuCell.Height = _Master.CenterHeadHeight;
                _Master.CenterHeadMenuCell.Width = _Master.CenterHeadMenuCellWidth;
                _Master.CenterHeadMenuCell.Style["overflow"] = "hidden";
                _Master.CenterHeadMenuCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterHeadMenuCellBackImage))
                {
                    _Master.CenterHeadMenuCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterHead.Images.Menu.gif")) + ")";
                }
                else
                {
                    _Master.CenterHeadMenuCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterHeadMenuCellBackImage) + ")";
                }
                _Master.CenterHeadLeftCell.Height = _Master.CenterHeadHeight;
                _Master.CenterHeadLeftCell.Width = _Master.CenterHeadLeftCellWidth;
                _Master.CenterHeadLeftCell.Style["overflow"] = "hidden";
                _Master.CenterHeadLeftCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterHeadLeftCellBackImage))
                {
                    _Master.CenterHeadLeftCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterHead.Images.Left.gif")) + ")";
                }
                else
                {
                    _Master.CenterHeadLeftCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterHeadLeftCellBackImage) + ")";
                }
                _Master.CenterHeadCenterCell.Height = _Master.CenterHeadHeight;
                // When no center-cell width is set, the cell is given "auto", so it absorbs the
                // space left after the fixed-width cells.
                if (_Master.CenterHeadCenterCellWidth.IsEmpty)
                {
                    _Master.CenterHeadCenterCell.Style["width"] = "auto";
                }
                else
                {
                    _Master.CenterHeadCenterCell.Width = _Master.CenterHeadCenterCellWidth;
                }
                _Master.CenterHeadCenterCell.Style["overflow"] = "hidden";
                _Master.CenterHeadCenterCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterHeadCenterCellBackImage))
                {
                    _Master.CenterHeadCenterCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterHead.Images.Center.gif")) + ")";
                }
                else
                {
                    _Master.CenterHeadCenterCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterHeadCenterCellBackImage) + ")";
                }
                // The right cell mirrors the left cell: fixed width and its own embedded fallback
                // image.
                _Master.CenterHeadRightCell.Height = _Master.CenterHeadHeight;
                _Master.CenterHeadRightCell.Width = _Master.CenterHeadRightCellWidth;
                _Master.CenterHeadRightCell.Style["overflow"] = "hidden";
                _Master.CenterHeadRightCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterHeadRightCellBackImage))
                {
                    _Master.CenterHeadRightCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterHead.Images.Right.gif")) + ")";
                }
                else
                {
                    _Master.CenterHeadRightCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterHeadRightCellBackImage) + ")";
                }


                // The Center table is given a width only when CenterWidth is set; otherwise its
                // width is left as it is.
                if (!_Master.CenterWidth.IsEmpty)
                {
                    _Master.Center.Width = _Master.CenterWidth;
                }
                _Master.Center.CellPadding = 0;
                _Master.Center.CellSpacing = 0;
                _Master.Center.BorderWidth = 0;
                // The left column and the menu inside it share CenterLeftWidth, and the column
                // gets a white background under the menu.
                _Master.CenterLeft.Width = _Master.CenterLeftWidth;
                _Master.CenterLeft.Style["background-color"] = "#ffffff";
                _Master.CenterLeftMenu.Width = _Master.CenterLeftWidth;
                // With at least one configured title the real menu is styled; with none, a static
                // sample menu is written into the left column instead, so the designer still shows
                // what a menu looks like.
                if (_Master.CenterLeftMenuTitles.Count > 0)
                {
                    // Hiding overflow on the whole Master is set only in this branch, when real
                    // menu titles exist.
                    _Master.Style["overflow"] = "hidden";
                    foreach (CenterLeftMenuTitle Title in _Master.CenterLeftMenuTitles)
                    {
                        // Copies the title's text, colour, font and command settings onto its
                        // inner button, because the button is what renders and raises the command.
                        Title.Button.Text = Title.Text;
                        Title.Button.ForeColor = Title.ForeColor;
                        Title.Button.Font.CopyFrom(Title.Font);
                        Title.Button.CommandName = Title.CommandName;
                        Title.Button.CommandArgument = Title.CommandArgument;
                        // Each title's outer width is the control's full Width, while the title
                        // bar and content area below are limited to CenterLeftWidth.
                        Title.Style["overflow"] = "hidden";
                        Title.Width = _Master.Width;
                        // The title bar takes CenterLeftMenuTitleHeight and the title background
                        // image, which falls back to the embedded TitleBg.gif.
                        Title.TitleContainer.Style["background-position"] = "left top";
                        Title.TitleContainer.Width = _Master.CenterLeftWidth;
                        Title.TitleContainer.Height = _Master.CenterLeftMenuTitleHeight;
                        if (string.IsNullOrEmpty(_Master.CenterLeftMenuTitleBackImage))
                        {
                            Title.TitleContainer.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) + ")";
                        }
                        else
                        {
                            Title.TitleContainer.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterLeftMenuTitleBackImage) + ")";
                        }
                        Title.IconContainer.Style["float"] = "left";
                        Title.IconContainer.Style["padding-top"] = "5px";
                        Title.IconContainer.Style["padding-left"] = "1px";
                        Title.IconContainer.Style["font-size"] = "0px";
                        Title.IconContainer.Style["overflow"] = "hidden";
                        // An expanded title shows the expanded icon and leaves its content
                        // visible; a collapsed title shows the collapse icon and hides its
                        // content.
                        if (Title.IsExpanded)
                        {
                            // This check compares against the empty string only: an empty setting
                            // selects the embedded Expanded.gif, and any other value is resolved
                            // as the icon path.
                            if (_Master.CenterLeftMenuExpandedIcon == string.Empty)
                            {
                                Title.Icon.ImageUrl = _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Expanded.gif"));
                            }
                            else
                            {
                                Title.Icon.ImageUrl = _Master.ResolveClientUrl(_Master.CenterLeftMenuExpandedIcon);
                            }
                        }
                        else
                        {
                            // Same rule as for the expanded icon, with Collapse.gif as the
                            // embedded fallback.
                            if (_Master.CenterLeftMenuCollapseIcon == string.Empty)
                            {
                                Title.Icon.ImageUrl = _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Collapse.gif"));
                            }
                            else
                            {
                                Title.Icon.ImageUrl = _Master.ResolveClientUrl(_Master.CenterLeftMenuCollapseIcon);
                            }
                            // Collapsed titles hide their button list with display:none, so the
                            // preview shows only the title bar for them.
                            Title.ContentContainer.Style["display"] = "none";
                        }
                        Title.ButtonContainer.Style["float"] = "left";
                        Title.ButtonContainer.Style["padding-top"] = "5px";
                        Title.ButtonContainer.Style["padding-left"] = "0px";
                        Title.ButtonContainer.Style["font-size"] = "0px";
                        Title.ButtonContainer.Style["overflow"] = "hidden";
                        // When a title text width is set, the title text is clipped to that width
                        // on one line with an ellipsis; the -o- prefixed entry repeats the rule
                        // for Opera. Without the setting the text is left unclipped.
                        if (!_Master.CenterLeftMenuTitleTextWidth.IsEmpty)
                        {
                            Title.ButtonContainer.Style["white-space"] = "nowrap";
                            Title.ButtonContainer.Style["text-overflow"] = "ellipsis";
                            Title.ButtonContainer.Style["-o-text-overflow"] = "ellipsis";
                            Title.ButtonContainer.Style["width"] = _Master.CenterLeftMenuTitleTextWidth.ToString();
                        }

                        // The content area under each title matches the menu width so the buttons
                        // line up with the title bar.
                        Title.ContentContainer.Width = _Master.CenterLeftWidth;
                        // Every button gets CenterLeftMenuButtonHeight, the menu width and
                        // single-line ellipsis text.
                        foreach (CenterLeftMenuButton Button in Title.Buttons)
                        {
                            Button.Style["overflow"] = "hidden";
                            Button.Style["background-position"] = "left top";
                            Button.Style["white-space"] = "nowrap";
                            Button.Style["text-overflow"] = "ellipsis";
                            Button.Height = _Master.CenterLeftMenuButtonHeight;
                            Button.Width = _Master.CenterLeftWidth;
                            // A button with IsSelected gets the selected background, falling back
                            // to SelectedButtonBg.gif; all other buttons get the normal
                            // background, falling back to ButtonBg.gif.
                            if (Button.IsSelected)
                            {
                                if (string.IsNullOrEmpty(_Master.CenterLeftMenuSelectedButtonBackImage))
                                {
                                    Button.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.SelectedButtonBg.gif")) + ")";
                                }
                                else
                                {
                                    Button.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterLeftMenuSelectedButtonBackImage) + ")";
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(_Master.CenterLeftMenuButtonBackImage))
                                {
                                    Button.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.ButtonBg.gif")) + ")";
                                }
                                else
                                {
                                    Button.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterLeftMenuButtonBackImage) + ")";
                                }
                            }

                            // The inner container uses the control's full Width, unlike the button
                            // itself, which uses CenterLeftWidth; hidden overflow on the button
                            // clips the difference.
                            Button.ButtonContainer.Height = _Master.CenterLeftMenuButtonHeight;
                            Button.ButtonContainer.Width = _Master.Width;
                            Button.ButtonContainer.Style["overflow"] = "hidden";
                            Button.ButtonContainer.Style["font-size"] = "0px";
                            Button.ButtonContainer.Style["padding-top"] = "5px";
                            Button.ButtonContainer.Style["padding-left"] = "4px";
                        }
                    }

                    // The closing strip under the menu is shown and sized only when
                    // CenterLeftMenuShowEnd is set; otherwise it is hidden.
                    if (_Master.CenterLeftMenuShowEnd)
                    {
                        _Master.CenterLeftMenuEnd.Visible = true;
                        _Master.CenterLeftMenuEnd.Style["background-position"] = "left top";
                        _Master.CenterLeftMenuEnd.Width = _Master.CenterLeftWidth;
                        _Master.CenterLeftMenuEnd.Height = _Master.CenterLeftMenuEndHeight;
                        if (string.IsNullOrEmpty(_Master.CenterLeftMenuEndBackImage))
                        {
                            _Master.CenterLeftMenuEnd.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.EndBg.gif")) + ")";
                        }
                        else
                        {
                            _Master.CenterLeftMenuEnd.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterLeftMenuEndBackImage) + ")";
                        }
                    }
                    else
                    {
                        // Explicitly hidden, so a previous preview that showed the end strip does
                        // not leave it visible.
                        _Master.CenterLeftMenuEnd.Visible = false;
                    }
                }
                else
                {
                    // Loads the localized demo captions for the sample menu from the assembly's
                    // Resources class.
                    System.Resources.ResourceManager ResourceManager =
                        new System.Resources.ResourceManager(typeof(Resources));
                    // The sample is one HTML string: a collapsed title, a collapsed title, an
                    // expanded title, two plain buttons, a selected button, a plain button and a
                    // final collapsed title. Image URLs use the same fallbacks as the real menu,
                    // and an empty BackColor becomes white.
                    string sampleMenu = "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.Height + " ;background-color: " + (_Master.BackColor.IsEmpty ? "#FFFFFF" : ColorTranslator.ToHtml(_Master.BackColor)) + ";'>" +
                        "<div style='overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuTitleHeight + "; background-image:url(" + ((_Master.CenterLeftMenuTitleBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuTitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'><img src='" + ((_Master.CenterLeftMenuCollapseIcon == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Collapse.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuCollapseIcon)) + "' /></div>" +
                        "<div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuTitleHeight + "; background-image:url(" + ((_Master.CenterLeftMenuTitleBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuTitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'><img src='" + ((_Master.CenterLeftMenuCollapseIcon == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Collapse.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuCollapseIcon)) + "' /></div>" +
                        "<div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuTitleHeight + "; background-image:url(" + ((_Master.CenterLeftMenuTitleBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuTitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'><img src='" + ((_Master.CenterLeftMenuExpandedIcon == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Expanded.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuExpandedIcon)) + "' /></div>" +
                        "<div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + "; background-image:url(" + ((_Master.CenterLeftMenuButtonBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.ButtonBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + ";'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + "; background-image:url(" + ((_Master.CenterLeftMenuButtonBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.ButtonBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + ";'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + "; background-image:url(" + ((_Master.CenterLeftMenuSelectedButtonBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.SelectedButtonBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuSelectedButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + ";'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoSelectedButton") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + "; background-image:url(" + ((_Master.CenterLeftMenuButtonBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.ButtonBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuButtonHeight + ";'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div>" +
                        "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + _Master.Width + " ;height:" + _Master.CenterLeftMenuTitleHeight + "; background-image:url(" + ((_Master.CenterLeftMenuTitleBackImage == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.TitleBg.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuTitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'><img src='" + ((_Master.CenterLeftMenuCollapseIcon == string.Empty) ? _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterLeftMenu.Images.Collapse.gif")) : _Master.ResolveClientUrl(_Master.CenterLeftMenuCollapseIcon)) + "' /></div>" +
                        "<div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" + ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div>" +
                        "</div>";
                    // Replaces whatever the left column held with the sample markup, so the sample
                    // never appears next to leftover children.
                    _Master.CenterLeft.Controls.Clear();
                    _Master.CenterLeft.Controls.Add(new LiteralControl(sampleMenu));
                }

                // The right column's width is computed only when CenterWidth is set; otherwise the
                // browser sizes it.
                if (!_Master.CenterWidth.IsEmpty)
                {
                    // Subtracts the raw numbers of the two widths and always produces a pixel
                    // unit, for example a CenterWidth of 960 and a CenterLeftWidth of 180 give
                    // 780px; a fractional result is truncated by the int cast.
                    _Master.CenterRight.Width = Unit.Pixel((int)(_Master.CenterWidth.Value - _Master.CenterLeftWidth.Value));
                }
                // Each of the four paddings is written as the Unit's string form, for example
                // "10px", from its own container padding property.
                _Master.CenterRight.Style["background-color"] = "#ffffff";
                _Master.CenterRight.Style["padding-bottom"] = _Master.CenterRightContainerPaddingBottom.ToString();
                _Master.CenterRight.Style["padding-left"] = _Master.CenterRightContainerPaddingLeft.ToString();
                _Master.CenterRight.Style["padding-right"] = _Master.CenterRightContainerPaddingRight.ToString();
                _Master.CenterRight.Style["padding-top"] = _Master.CenterRightContainerPaddingTop.ToString();
                _Master.CenterRight.Style["background-position"] = "right top";
                _Master.CenterRight.Style["background-repeat"] = "repeat-y";
                // The right column's background is anchored top-right and repeats vertically down
                // the full height of the content.
                if (string.IsNullOrEmpty(_Master.CenterRightBackImage))
                {
                    _Master.CenterRight.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterRight.Images.bg.gif")) + ")";
                }
                else
                {
                    _Master.CenterRight.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterRightBackImage) + ")";
                }
                _Master.CenterRight.Style["overflow"] = "hidden";

                // The ascx content cannot be loaded at design time, so the placeholder is cleared
                // and shows the fixed caption "Ascx Container" instead.
                _Master.CenterRightContainer.Style["overflow"] = "hidden";
                _Master.CenterRightContainer.Style["text-align"] = "center";
                _Master.CenterRightPlaceHolder.Controls.Clear();
                _Master.CenterRightPlaceHolder.Controls.Add(new LiteralControl("Ascx Container"));

                // The center-end table repeats the center-head layout: the same width fallback,
                // its own height and fixed layout.
                _Master.CenterEndTable.CellPadding = 0;
                _Master.CenterEndTable.CellSpacing = 0;
                _Master.CenterEndTable.BorderWidth = 0;
                // Falls back to the control's Width when CenterWidth is empty, matching the rule
                // for the center head table.
                if (_Master.CenterWidth.IsEmpty)
                {
                    _Master.CenterEndTable.Width = _Master.Width;
                }
                else
                {
                    _Master.CenterEndTable.Width = _Master.CenterWidth;
                }
                _Master.CenterEndTable.Height = _Master.CenterEndHeight;
                _Master.CenterEndTable.Style["table-layout"] = "fixed";
                _Master.CenterEndTable.Style["overflow"] = "hidden";

                // The menu, left and right end cells get fixed widths, each with its own embedded
                // fallback image.
                _Master.CenterEndMenuCell.Height = _Master.CenterEndHeight;
                _Master.CenterEndMenuCell.Width = _Master.CenterEndMenuCellWidth;
                _Master.CenterEndMenuCell.Style["overflow"] = "hidden";
                _Master.CenterEndMenuCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterEndMenuCellBackImage))
                {
                    _Master.CenterEndMenuCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterEnd.Images.Menu.gif")) + ")";
                }
                else
                {
                    _Master.CenterEndMenuCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterEndMenuCellBackImage) + ")";
                }
                _Master.CenterEndLeftCell.Height = _Master.CenterEndHeight;
                _Master.CenterEndLeftCell.Width = _Master.CenterEndLeftCellWidth;
                _Master.CenterEndLeftCell.Style["overflow"] = "hidden";
                _Master.CenterEndLeftCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterEndLeftCellBackImage))
                {
                    _Master.CenterEndLeftCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterEnd.Images.Left.gif")) + ")";
                }
                else
                {
                    _Master.CenterEndLeftCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterEndLeftCellBackImage) + ")";
                }
                _Master.CenterEndCenterCell.Height = _Master.CenterEndHeight;
                // As in the center head, an empty center-cell width becomes "auto" so the cell
                // fills the remaining space.
                if (_Master.CenterEndCenterCellWidth.IsEmpty)
                {
                    _Master.CenterEndCenterCell.Style["width"] = "auto";
                }
                else
                {
                    _Master.CenterEndCenterCell.Width = _Master.CenterEndCenterCellWidth;
                }
                _Master.CenterEndCenterCell.Style["overflow"] = "hidden";
                _Master.CenterEndCenterCell.Style["background-position"] = "left top";
                if (string.IsNullOrEmpty(_Master.CenterEndCenterCellBackImage))
                {
                    _Master.CenterEndCenterCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterEnd.Images.Center.gif")) + ")";
                }
                else
                {
                    _Master.CenterEndCenterCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterEndCenterCellBackImage) + ")";
                }
                _Master.CenterEndRightCell.Height = _Master.CenterEndHeight;
                _Master.CenterEndRightCell.Width = _Master.CenterEndRightCellWidth;
                _Master.CenterEndRightCell.Style["overflow"] = "hidden";
                _Master.CenterEndRightCell.Style["background-position"] = "left top";
                // Last of the end cells; it falls back to CenterEnd/Right.gif when no image is
                // configured.
                if (string.IsNullOrEmpty(_Master.CenterEndRightCellBackImage))
                {
                    _Master.CenterEndRightCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("CenterEnd.Images.Right.gif")) + ")";
                }
                else
                {
                    _Master.CenterEndRightCell.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CenterEndRightCellBackImage) + ")";
                }



                if (_Master.CopyrightWidth.IsEmpty)
                {
                    _Master.Copyright.Width = _Master.Width;
                }
                else
                {
                    _Master.Copyright.Width = _Master.CopyrightWidth;
                }
                _Master.Copyright.Height = _Master.CopyrightHeight;
                _Master.Copyright.Style["overflow"] = "hidden";
                _Master.Copyright.Style["background-position"] = "center";
                _Master.Copyright.Style["background-repeat"] = "no-repeat";
                if (string.IsNullOrEmpty(_Master.CopyrightBackImage))
                {
                    _Master.Copyright.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.GetWebResourceUrl("Copyright.Images.Copyright.gif")) + ")";
                }
                else
                {
                    _Master.Copyright.Style["background-image"] = "url(" + _Master.ResolveClientUrl(_Master.CopyrightBackImage) + ")";
                }

                // Rendering happens only after every style above is in place, so the returned HTML
                // reflects all of them.
                System.IO.StringWriter StringWriter = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter HtmlTextWriter = new System.Web.UI.HtmlTextWriter(StringWriter);
                // Renders the whole Master, including children changed above, into the string
                // buffer that becomes the preview markup.
                _Master.RenderControl(HtmlTextWriter);
                str = StringWriter.ToString();
            }
            catch (Exception exception)
            {
                // The full exception text, including the stack trace, becomes the preview content.
                str = exception.ToString();
            }
            // The caller always receives a string: either the rendered markup or the exception
            // text.
            return str;
        }
        #endregion
    }
}
