/*
 * Renders a one-row table of four cells (menu, left, center, right) inside a div, as a strip whose
 * cells can hold other content. CreateChildControls builds the table and the cells and keeps them
 * in fields, which the read-only properties expose. OnPreRender then copies this control's size,
 * colours and border onto the table and gives each cell its height, width and background image.
 * Widths and image paths are kept in ViewState with fixed defaults. A cell with an empty image
 * path falls back to a GIF embedded in the assembly, resolved through GetWebResourceUrl. The cell
 * fields stay null until child controls exist, so code that reads them must run after
 * EnsureChildControls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using BrisaVik.SDK.Web.Reflection;
using BrisaVik.SDK.Web.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 用户管理系统内容区上端（包含菜单等）
	/// </summary>
	[ToolboxData("<{0}:CenterEnd runat=server height=10px width=100%></{0}:CenterEnd>")]
	[SRDescription("Manage_CenterEnd", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
	[ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom)]
	[Designer(typeof(CenterEndDesigner))]
	public class CenterEnd : CompositeControl, INamingContainer, ICompositeControlDesignerAccessor
	{
		/// <summary>
		/// All four cells are created together in CreateControlHierarchy and replaced with new
		/// instances on every rebuild, so references taken before a rebuild no longer point at
		/// rendered cells.
		/// </summary>
		private TemplateTableCellOwner _menuCell;
		private TemplateTableCellOwner _leftCell;
		private TemplateTableCellOwner _centerCell;
		private TemplateTableCellOwner _rightCell;
		private Table _table;
		private TableRow _row;

		/// <summary>
		/// Lets the designer force a rebuild: clearing ChildControlsCreated makes
		/// EnsureChildControls call CreateChildControls again, even if it already ran.
		/// </summary>
		void ICompositeControlDesignerAccessor.RecreateChildControls()
		{
			ChildControlsCreated = false;

			EnsureChildControls();
		}

		[Browsable(false)]
		public TemplateTableCellOwner MenuCell
		{
			get
			{
				return _menuCell;
			}
		}

		[Browsable(false)]
		public TemplateTableCellOwner LeftCell
		{
			get
			{
				return _leftCell;
			}
		}

		[Browsable(false)]
		public TemplateTableCellOwner CenterCell
		{
			get
			{
				return _centerCell;
			}
		}

		[Browsable(false)]
		public TemplateTableCellOwner RightCell
		{
			get
			{
				return _rightCell;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[Category("Layout"), DefaultValue(typeof(Unit), "150px")]
		[SRDescription("Manage_CenterEnd_MenuCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public Unit MenuCellWidth
		{
			get
			{
				// A missing key means the default of 150 pixels. The stored Unit is applied to the
				// menu cell only in OnPreRender, so changes made before then still take effect.
				object value = ViewState["MenuCellWidth"];
				if (value == null)
					return Unit.Pixel(150);
				else
					return (Unit)value;
			}
			set
			{
				ViewState["MenuCellWidth"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Editor("System.Web.UI.Design.ImageUrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[SRDescription("Manage_CenterEnd_MenuCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public string MenuCellBackImage
		{
			get
			{
				// A missing or empty path makes OnPreRender use the embedded Menu.gif instead.
				object value = ViewState["MenuCellBackImage"];
				if (value == null)
					return String.Empty;
				else
					return (string)value;
			}
			set
			{
				ViewState["MenuCellBackImage"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[Category("Layout"), DefaultValue(typeof(Unit), "10px")]
		[SRDescription("Manage_CenterEnd_LeftCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public Unit LeftCellWidth
		{
			get
			{
				object value = ViewState["LeftCellWidth"];
				if (value == null)
					return Unit.Pixel(10);
				else
					return (Unit)value;
			}
			set
			{
				ViewState["LeftCellWidth"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Editor("System.Web.UI.Design.ImageUrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[SRDescription("Manage_CenterEnd_LeftCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public string LeftCellBackImage
		{
			get
			{
				object value = ViewState["LeftCellBackImage"];
				if (value == null)
					return String.Empty;
				else
					return (string)value;
			}
			set
			{
				ViewState["LeftCellBackImage"] = value;
			}
		}

		[Browsable(false)]
		public Table Table
		{
			get 
			{
				return _table; 
			}
		}

		[Browsable(false)]
		public TableRow Row
		{
			get
			{
				return _row;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[Category("Layout"), DefaultValue(typeof(Unit), "Empty")]
		[SRDescription("Manage_CenterEnd_CenterCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public Unit CenterCellWidth
		{
			get
			{
				// Unit.Empty is the default and tells OnPreRender to size the center cell with CSS
				// width auto instead of a fixed width.
				object value = ViewState["CenterCellWidth"];
				if (value == null)
					return Unit.Empty;
				else
					return (Unit)value;
			}
			set
			{
				ViewState["CenterCellWidth"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Editor("System.Web.UI.Design.ImageUrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[SRDescription("Manage_CenterEnd_CenterCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public string CenterCellBackImage
		{
			get
			{
				object value = ViewState["BackImage"];
				if (value == null)
					return String.Empty;
				else
					return (string)value;
			}
			set
			{
				ViewState["BackImage"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[Category("Layout"), DefaultValue(typeof(Unit), "10px")]
		[SRDescription("Manage_CenterEnd_RightCellWidth", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public Unit RightCellWidth
		{
			get
			{
				object value = ViewState["RightCellWidth"];
				if (value == null)
					return Unit.Pixel(10);
				else
					return (Unit)value;
			}
			set
			{
				ViewState["RightCellWidth"] = value;
			}
		}

		[Browsable(true)]
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Editor("System.Web.UI.Design.ImageUrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[SRDescription("Manage_CenterEnd_RightCellBackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
		public string RightCellBackImage
		{
			get
			{
				object value = ViewState["RightCellBackImage"];
				if (value == null)
					return String.Empty;
				else
					return (string)value;
			}
			set
			{
				ViewState["RightCellBackImage"] = value;
			}
		}

		#region 呈现

		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// The table is wrapped in a div element.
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

		/// <summary>
		/// Styling is applied here, not when the children are created, so values set or restored
		/// from view state after creation are used. This relies on the table and cell fields
		/// already being populated.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// Zero padding and spacing keep each cell's space equal to the width set on it.
			Table.CellPadding = 0;
			Table.CellSpacing = 0;

			Table.BackColor = BackColor;
			Table.BorderColor = BorderColor;
			Table.BorderStyle = BorderStyle;
			Table.BorderWidth = BorderWidth;
			Table.Width = Width;
			Table.Height = Height;

			// With fixed table layout, column widths come from the cell width settings and not
			// from content, and overflow hidden clips content that does not fit. Example: a Width
			// of 1000px with the default widths of 150, 10 and 10 leaves about 830px for an
			// auto-width center cell.
			Table.Style["table-layout"] = "fixed";
			Table.Style["overflow"] = "hidden";

			MenuCell.Height = Height;
			MenuCell.Width = MenuCellWidth;
			MenuCell.Style["overflow"] = "hidden";
			MenuCell.Style["background-position"] = "left top";
			// An empty path selects the embedded Menu.gif, whose full resource name is built in
			// GetWebResourceUrl.
			if(String.IsNullOrEmpty(MenuCellBackImage))
			{
				MenuCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Menu.gif")) + ")";
			}
			else
			{
				MenuCell.Style["background-image"] = "url(" + ResolveClientUrl(MenuCellBackImage) + ")";
			}

			LeftCell.Height = Height;
			LeftCell.Width = LeftCellWidth;
			LeftCell.Style["overflow"] = "hidden";
			LeftCell.Style["background-position"] = "left top";
			if(String.IsNullOrEmpty(LeftCellBackImage))
			{
				LeftCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Left.gif")) + ")";
			}
			else
			{
				LeftCell.Style["background-image"] = "url(" + ResolveClientUrl(LeftCellBackImage) + ")";
			}

			CenterCell.Height = Height;
			// An empty Unit is not assigned to Width; CSS width auto lets the fixed layout give
			// this cell the table width the other cells leave over.
			if(CenterCellWidth.IsEmpty)
			{
				CenterCell.Style["width"] = "auto";
			}
			else
			{
				CenterCell.Width = CenterCellWidth;
			}
			CenterCell.Style["overflow"] = "hidden";
			CenterCell.Style["background-position"] = "left top";
			if(String.IsNullOrEmpty(CenterCellBackImage))
			{
				CenterCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Center.gif")) + ")";
			}
			else
			{
				CenterCell.Style["background-image"] = "url(" + ResolveClientUrl(CenterCellBackImage) + ")";
			}
			

			RightCell.Height = Height;
			RightCell.Width = RightCellWidth;
			RightCell.Style["overflow"] = "hidden";
			RightCell.Style["background-position"] = "left top";
			if(String.IsNullOrEmpty(RightCellBackImage))
			{
				RightCell.Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Right.gif")) + ")";
			}
			else
			{
				RightCell.Style["background-image"] = "url(" + ResolveClientUrl(RightCellBackImage) + ")";
			}

			base.OnPreRender(e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// VerifyRenderingInServerForm throws when the control is not inside a server-side
			// form; the check is skipped when no Page is attached.
			if (Page != null)
			{
				Page.VerifyRenderingInServerForm(this);
			}

			base.Render(writer);
		}

		#endregion

		#region 内部呈现

		/// <summary>
		/// Builds Table, then Row, then four cells in the order menu, left, center, right, and adds
		/// the table as the only child. Because this control is a naming container, the fixed IDs
		/// become unique for each instance in client IDs.
		/// </summary>
		protected virtual void CreateControlHierarchy()
		{
			// Expand.LiteralAssemblyInfo is called only at run time, never in the designer.
			if (DesignMode == false)
			{
				BrisaVik.SDK.Web.Reflection.Expand.LiteralAssemblyInfo(this);
			}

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
			_row.Cells.Add(_menuCell);
			_row.Cells.Add(_leftCell);
			_row.Cells.Add(_centerCell);
			_row.Cells.Add(_rightCell);

			Controls.Add(_table);
		}

		#endregion

		#region 运行库

		/// <summary>
		/// Builds the URL of an embedded resource named under the
		/// "BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images." prefix; for example "Left.gif" maps
		/// to that prefix followed by "Left.gif". Returns an empty string when no Page or
		/// ClientScript is available.
		/// </summary>
		public virtual string GetWebResourceUrl(string resourceUrl)
		{
			if (this.Page == null)
			{
				return String.Empty;
			}

			if (this.Page.ClientScript == null)
			{
				return String.Empty;
			}

			// typeof(CenterEnd) fixes the assembly that holds the resource, so a subclass in
			// another assembly still resolves images from this one.
			return this.Page.ClientScript.GetWebResourceUrl(typeof(CenterEnd), "BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images." + resourceUrl);
		}
		#endregion ------------------------创建子控件---------------------------

		/// <summary>
		/// Clears existing children first so a rebuild does not add a second table.
		/// ClearChildViewState then discards view state saved for the old children, so the new
		/// table and cells do not load stale values.
		/// </summary>
		protected override void CreateChildControls()
		{

			Controls.Clear();

			CreateControlHierarchy();
			ClearChildViewState();
		}

	}
}
