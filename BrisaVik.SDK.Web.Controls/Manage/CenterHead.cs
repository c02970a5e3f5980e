using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BrisaVik.SDK.Web.ComponentModel.Design;
using System.Web.UI.Design;
using BrisaVik.SDK.Web.Reflection;
namespace BrisaVik.SDK.Web.Controls.Manage
{
        /// <summary>
        /// 后台顶部
        /// </summary>
        [SRDescriptionAttribute("Manage_CenterHead", typeof(Properties.Resources))]
        [ToolboxData("<{0}:CenterHead runat=server height=30px width=100%></{0}:CenterHead>")]
        [Designer(typeof(CenterHeadDesigner))]
        [ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", System.ComponentModel.ToolboxItemFilterType.Custom)]
        public class CenterHead : CompositeControl, INamingContainer, ICompositeControlDesignerAccessor
        {
                private ITemplate _menuCellTemplate;

                [TemplateContainer(typeof(CenterHead))]
                [DefaultValue(typeof(ITemplate), null)]
                [Description("")]
                [Browsable(false)]
                [PersistenceMode(PersistenceMode.InnerProperty)]
                public ITemplate MenuCellTemplate
                {
                        get { return _menuCellTemplate; }
                        set { _menuCellTemplate = value; }
                }

                private TemplateTableCellOwner _menuCell;
                [Browsable(false)]
                public TemplateTableCellOwner MenuCell
                {
                        get { return _menuCell; }
                }

                private TemplateTableCellOwner _leftCell;
                [Browsable(false)]
                public TemplateTableCellOwner LeftCell
                {
                        get { return _leftCell; }
                }

                private TemplateTableCellOwner _centerCell;
                [Browsable(false)]
                public TemplateTableCellOwner CenterCell
                {
                        get { return _centerCell; }
                }

                private TemplateTableCellOwner _rightCell;
                [Browsable(false)]
                public TemplateTableCellOwner RightCell
                {
                        get { return _rightCell; }
                }

                private ITemplate _leftCellTemplate;



                [TemplateContainer(typeof(CenterHead))]
                [Description("")]
                [Browsable(false)]
                [PersistenceMode(PersistenceMode.InnerProperty)]
                [DefaultValue(typeof(ITemplate), null)]
                public ITemplate LeftCellTemplate
                {
                        get { return _leftCellTemplate; }
                        set { _leftCellTemplate = value; }
                }

                [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
                [Bindable(true)]
                [SRDescriptionAttribute("Manage_CenterHead_MenuCellBackImage", typeof(Properties.Resources))]
                [DefaultValue("")]
                [Category("Appearance")]
                [Browsable(true)]
                public string MenuCellBackImage
                {
                        get
                        {
                                object menuCellBackImage = this.ViewState["MenuCellBackImage"];
                                return (menuCellBackImage == null) ? string.Empty : (string)menuCellBackImage;
                        }
                        set
                        {
                                this.ViewState["MenuCellBackImage"] = value;
                        }
                }


                [Browsable(true)]
                [SRDescriptionAttribute("Manage_CenterHead_LeftCellBackImage", typeof(Properties.Resources))]
                [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
                [DefaultValue("")]
                [Category("Appearance")]
                [Bindable(true)]
                public string LeftCellBackImage
                {
                        get
                        {
                                object leftCellBackImage = this.ViewState["LeftCellBackImage"];
                                return (leftCellBackImage == null) ? string.Empty : (string)leftCellBackImage;
                        }
                        set
                        {
                                this.ViewState["LeftCellBackImage"] = value;
                        }
                }

                private Table _table;
                [Browsable(false)]
                public Table Table
                {
                        get { return _table; }
                }

                private TableRow _row;
                [Browsable(false)]
                public TableRow Row
                {
                        get { return _row; }
                }

                [Bindable(true)]
                [SRDescriptionAttribute("Manage_CenterHead_CenterCellBackImage", typeof(Properties.Resources))]
                [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
                [Browsable(true)]
                [DefaultValue("")]
                [Category("Appearance")]
                public string CenterCellBackImage
                {
                        get
                        {
                                object backImageUrl = this.ViewState["BackImage"];
                                return (backImageUrl == null) ? string.Empty : (string)backImageUrl;
                        }
                        set
                        {
                                this.ViewState["BackImage"] = value;
                        }
                }

                [Category("Appearance")]
                [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
                [Browsable(true)]
                [DefaultValue("")]
                [SRDescriptionAttribute("Manage_CenterHead_RightCellBackImage", typeof(Properties.Resources))]
                [Bindable(true)]
                public string RightCellBackImage
                {
                        get
                        {
                                object rightCellBackImage = this.ViewState["RightCellBackImage"];
                                return (rightCellBackImage == null) ? string.Empty : (string)rightCellBackImage;
                        }
                        set
                        {
                                this.ViewState["RightCellBackImage"] = value;
                        }
                }

                protected override HtmlTextWriterTag TagKey
                {
                        get
                        {
                                return HtmlTextWriterTag.Div;
                        }
                }

                protected override string TagName
                {
                        get
                        {
                                return "div";
                        }
                }

                private ITemplate _centerCellTemplate;
                [DefaultValue(typeof(ITemplate), null)]
                [Browsable(false)]
                [TemplateContainer(typeof(CenterHead))]
                [PersistenceMode(PersistenceMode.InnerProperty)]
                [Description("")]
                public ITemplate CenterCellTemplate
                {
                        get { return _centerCellTemplate; }
                        set { _centerCellTemplate = value; }
                }
                protected override void OnPreRender(EventArgs e)
                {
                        Table.CellPadding = 0;
                        Table.CellSpacing = 0;
                        Table.BackColor = this.BackColor;
                        Table.BorderColor = this.BorderColor;
                        Table.BorderStyle = this.BorderStyle;
                        Table.BorderWidth = this.BorderWidth;
                        Table.Width = this.Width;
                        Table.Height = this.Height;
                        Table.Style["table-layout"] = "fixed";
                        Table.Style["overflow"] = "hidden";
                        MenuCell.Height = this.Height;
                        MenuCell.Width = MenuCellWidth;
                        MenuCell.Style["overflow"] = "hidden";
                        MenuCell.Style["background-position"] = "left top";
                        if (string.IsNullOrEmpty(MenuCellBackImage))
                        {
                                MenuCell.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("Menu.gif")) + ")";
                        }
                        else
                        {
                                MenuCell.Style["background-image"] = "url(" + this.ResolveClientUrl(MenuCellBackImage) + ")";
                        }
                        LeftCell.Height = this.Height;
                        LeftCell.Width = LeftCellWidth;
                        LeftCell.Style["overflow"] = "hidden";
                        LeftCell.Style["background-position"] = "left top";
                        if (string.IsNullOrEmpty(LeftCellBackImage))
                        {
                                LeftCell.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("Left.gif")) + ")";
                        }
                        else
                        {
                                LeftCell.Style["background-image"] = "url(" + this.ResolveClientUrl(LeftCellBackImage) + ")";
                        }
                        CenterCell.Height = this.Height;
                        if (CenterCellWidth.IsEmpty)
                        {
                                CenterCell.Style["width"] = "auto";
                        }
                        else
                        {
                                CenterCell.Width = CenterCellWidth;
                        }
                        CenterCell.Style["overflow"] = "hidden";
                        CenterCell.Style["background-position"] = "left top";
                        if (string.IsNullOrEmpty(CenterCellBackImage))
                        {
                                CenterCell.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("Center.gif")) + ")";
                        }
                        else
                        {
                                CenterCell.Style["background-image"] = "url(" + this.ResolveClientUrl(CenterCellBackImage) + ")";
                        }
                        RightCell.Height = this.Height;
                        RightCell.Width = RightCellWidth;
                        RightCell.Style["overflow"] = "hidden";
                        RightCell.Style["background-position"] = "left top";
                        if (string.IsNullOrEmpty(RightCellBackImage))
                        {
                                RightCell.Style["background-image"] = "url(" + this.ResolveClientUrl(this.GetWebResourceUrl("Right.gif")) + ")";
                        }
                        else
                        {
                                RightCell.Style["background-image"] = "url(" + this.ResolveClientUrl(RightCellBackImage) + ")";
                        }
                        base.OnPreRender(e);
                }
                protected override void Render(HtmlTextWriter writer)
                {
                        if (this.Page != null)
                        {
                                this.Page.VerifyRenderingInServerForm(this);
                        }
                        base.Render(writer);
                }
                protected override void OnInit(EventArgs e)
                {
                        this.Page.RegisterRequiresControlState(this);
                        base.OnInit(e);
                }
                protected virtual void CreateControlHierarchy()
                {
#if (DEBUG == false)
                if(!this.DesignMode)
                {
                BrisaVik.SDK.Web.Reflection.Expand.LiteralAssemblyInfo(this);
                }
#endif
                        _table = new Table();
                        _table.ID = "Table";

                        _row = new TableRow();
                        _row.ID = "Row";
                        _table.Rows.Add(_row);

                        _menuCell = new TemplateTableCellOwner();
                        _menuCell.ID = "MenuTop";
                        _leftCell = new TemplateTableCellOwner();
                        _leftCell.ID = "Left";
                        _centerCell = new TemplateTableCellOwner();
                        _centerCell.ID = "Center";
                        _rightCell = new TemplateTableCellOwner();
                        _rightCell.ID = "Right";

                        ITemplate menuCellTemplate = _menuCellTemplate;
                        if (menuCellTemplate == null)
                        {
                                menuCellTemplate = new DefaultEmptyTemplate();
                        }
                        menuCellTemplate.InstantiateIn(_menuCell);
                        ITemplate leftCellTemplate = _leftCellTemplate;
                        if (leftCellTemplate == null)
                        {
                                leftCellTemplate = new DefaultEmptyTemplate();
                        }
                        leftCellTemplate.InstantiateIn(_leftCell);
                        ITemplate centerCellTemplate = _centerCellTemplate;
                        if (centerCellTemplate == null)
                        {
                                centerCellTemplate = new DefaultEmptyTemplate();
                        }
                        centerCellTemplate.InstantiateIn(_centerCell);

                        _row.Cells.Add(_menuCell);
                        _row.Cells.Add(_leftCell);
                        _row.Cells.Add(_centerCell);
                        _row.Cells.Add(_rightCell);

                        this.Controls.Add(_table);

                        _menuCell.DataBind();
                        _leftCell.DataBind();
                        _centerCell.DataBind();
                        _rightCell.DataBind();
                }
                public virtual string GetWebResourceUrl(string resourceUrl)
                {
                        if (this.Page == null)
                                return string.Empty;
                        if (this.Page.ClientScript == null)
                                return string.Empty;
                        return this.Page.ClientScript.GetWebResourceUrl(typeof(CenterHead),
                                "BrisaVik.SDK.Web.Controls.Manage.CenterHead.Images." + resourceUrl);
                }

                protected override void CreateChildControls()
                {
                        this.Controls.Clear();
                        CreateControlHierarchy();
                        this.ClearChildViewState();
                }

                #region ICompositeControlDesignerAccessor Members

                void ICompositeControlDesignerAccessor.RecreateChildControls()
                {
                        this.ChildControlsCreated = false;

                        this.EnsureChildControls();
                }

                #endregion
                [SRDescriptionAttribute("Manage_CenterHead_MenuCellWidth", typeof(Properties.Resources))]
                [DefaultValue(typeof(Unit), "150px")]
                [Category("Layout")]
                [Browsable(true)]
                [Bindable(true)]
                public Unit MenuCellWidth
                {
                        get
                        {
                                object menuCellWidth = ViewState["MenuCellWidth"];
                                return menuCellWidth == null ? Unit.Pixel(150) : (Unit)menuCellWidth;
                        }
                        set
                        {
                                ViewState["MenuCellWidth"] = value;
                        }
                }

                [Browsable(true)]
                [Bindable(true)]
                [DefaultValue(typeof(Unit), "459px")]
                [Category("Layout")]
                [SRDescriptionAttribute("Manage_CenterHead_LeftCellWidth", typeof(Properties.Resources))]
                public Unit LeftCellWidth
                {
                        get
                        {
                                object leftCellWidth = ViewState["LeftCellWidth"];
                                return leftCellWidth == null ? Unit.Pixel(459) : (Unit)leftCellWidth;
                        }
                        set
                        {
                                ViewState["LeftCellWidth"] = value;
                        }
                }
                [Category("Layout")]
                [DefaultValue(typeof(Unit), "Empty")]
                [SRDescriptionAttribute("Manage_CenterHead_CenterCellWidth", typeof(Properties.Resources))]
                [Browsable(true)]
                [Bindable(true)]
                public Unit CenterCellWidth
                {
                        get
                        {
                                object centerCellWidth = ViewState["CenterCellWidth"];
                                return centerCellWidth == null ? Unit.Empty : (Unit)centerCellWidth;
                        }
                        set
                        {
                                ViewState["CenterCellWidth"] = value;
                        }
                }

                [Category("Layout")]
                [DefaultValue(typeof(Unit), "28px")]
                [SRDescriptionAttribute("Manage_CenterHead_RightCellWidth", typeof(Properties.Resources))]
                [Browsable(true)]
                [Bindable(true)]
                public Unit RightCellWidth
                {
                        get
                        {
                                object rightCellWidth = ViewState["RightCellWidth"];
                                return rightCellWidth == null ? Unit.Pixel(28) : (Unit)rightCellWidth;
                        }
                        set
                        {
                                ViewState["RightCellWidth"] = value;
                        }
                }
        }


}
