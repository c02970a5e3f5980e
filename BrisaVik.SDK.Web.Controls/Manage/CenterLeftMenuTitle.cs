/*
 * A menu section made of a title row, with an icon and a link button, followed by a container
 * holding the CenterLeftMenuButton items parsed from its inner markup. Markup children go into the
 * Buttons collection through AddParsedSubObject. CreateControlHierarchy moves each button into the
 * content container when child controls are built. The control keeps its own StateBag and, through
 * its explicit IStateManager members, saves it together with the state of Buttons as a Pair.
 * IsExpanded is written out as an HTML attribute during pre-render.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using BrisaVik.SDK.Web.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 菜单标题项
	/// </summary>
	[ParseChildren(true, "Buttons"), PersistChildren(false)]
	[ToolboxItem(false)]
	[Designer(typeof(CenterLeftMenuTitleDesigner))]
	public class CenterLeftMenuTitle : Panel, INamingContainer, IStateManager, ICompositeControlDesignerAccessor, IIsExpanded
	{
		/// <summary>
		/// Set by TrackViewState and checked when the StateBag is created lazily, so a bag created
		/// later still starts tracking.
		/// </summary>
		private bool _isTrackingViewState;
		private StateBag _viewState;
		private CenterLeftMenuButtonCollection _buttons;
		private System.Web.UI.WebControls.Image _icon;
		private LinkButton _button;
		private Panel _titleContainer;
		private Panel _contentContainer;
		private Panel _buttonContainer;
		private Panel _iconContainer;
		private Style _buttonStyle = null;

		void ICompositeControlDesignerAccessor.RecreateChildControls()
		{
			ChildControlsCreated = false;

			EnsureChildControls();
		}

		protected override void OnInit(EventArgs e)
		{
			// Control state has to be requested during init for the page to save and load it for
			// this control; this needs Page to be set when OnInit runs.
			this.Page.RegisterRequiresControlState(this);

			base.OnInit(e);
		}

		#region ParseChildren ----------创建子控件-----------

		protected override void AddParsedSubObject(Object obj)
		{
			// Only CenterLeftMenuButton objects are kept. Literal text and other parsed objects
			// are dropped, and the base Panel handling is not called.
			if (obj is CenterLeftMenuButton)
				Buttons.Add((CenterLeftMenuButton)obj);
		}

		protected override void CreateChildControls()
		{
			Controls.Clear();

			CreateControlHierarchy();
			ClearChildControlState();
		}

		#endregion

		/// <summary>
		/// Marks every entry in the bag dirty, so the whole bag is saved and not only the values
		/// changed since tracking began.
		/// </summary>
		internal void SetDirty()
		{
            _viewState.SetDirty(true);
		}

		#region IStateManager 成员
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return _isTrackingViewState;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "We are just loading the view state here, no need to Dispose")]
		void IStateManager.LoadViewState(object state)
		{
			// State is expected to be the Pair written by SaveViewState, with First holding this
			// control's bag and Second holding Buttons. Anything else, including null, is ignored.
			Pair p = state as Pair;
			if (p != null)
			{
				((IStateManager)ViewState).LoadViewState(p.First);
				((IStateManager)Buttons).LoadViewState(p.Second);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "We are just saving the view state here, no need to Dispose")]
		object IStateManager.SaveViewState()
		{
			return new Pair(((IStateManager)ViewState).SaveViewState(), ((IStateManager)Buttons).SaveViewState());
		}

		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;

			((IStateManager)ViewState).TrackViewState();
			((IStateManager)Buttons).TrackViewState();
		}

		protected override StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					// Keys are case-sensitive (ignoreCase is false). If tracking has already
					// begun, the new bag tracks at once, so values set afterwards count as changes
					// and are saved.
					_viewState = new StateBag(false);
					if (_isTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}
		#endregion

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(CenterLeftMenuButtonCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		public CenterLeftMenuButtonCollection Buttons
		{
			get
			{
				if (_buttons == null)
				{
					// A collection created after tracking starts begins tracking immediately, so
					// buttons added later are recorded in its saved state.
					_buttons = new CenterLeftMenuButtonCollection();
					if (IsTrackingViewState)
						((IStateManager)_buttons).TrackViewState();
				}

				return _buttons;
			}
		}

		[Browsable(false)]
		public System.Web.UI.WebControls.Image Icon
		{
			get
			{
				return _icon;
			}
		}

		[Browsable(false)]
		public LinkButton Button
		{
			get
			{
				return _button;
			}
		}

		[Browsable(false)]
		public Panel TitleContainer
		{
			get
			{
				return _titleContainer;
			}
		}

		[Browsable(false)]
		public Panel ContentContainer
		{
			get
			{
				return _contentContainer;
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool IsExpanded
		{
			get
			{
				object item = ViewState["IsExpanded"];
				// A missing value reads as false.
				return item == null ? false : (bool)item;
			}
			set
			{
				ViewState["IsExpanded"] = value;
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public string Text
		{
			get
			{
				object item = ViewState["Text"];
				return item == null ? string.Empty : (string)item;
			}
			set
			{
				ViewState["Text"] = value;
			}
		}

		[Browsable(false)]
		public Panel ButtonContainer
		{
			get
			{
				return _buttonContainer;
			}
		}

		[Browsable(false)]
		public Panel IconContainer
		{
			get
			{
				return _iconContainer;
			}
		}

		#region Overrides of WebControl

		protected override void OnPreRender(EventArgs e)
		{
			// bool.ToString yields "True" or "False" as the attribute value.
			Attributes["IsExpanded"] = IsExpanded.ToString();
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
		#endregion

		[Browsable(true)]
		[DefaultValue("")]
		public string CommandName
		{
			get
			{
				object item = ViewState["CommandName"];
				return item == null ? string.Empty : (string)item;
			}
			set
			{
				ViewState["CommandName"] = value;
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public string CommandArgument
		{
			get
			{
				object item = ViewState["CommandArgument"];
				return item == null ? string.Empty : (string)item;
			}
			set
			{
				ViewState["CommandArgument"] = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "")]
		public override Color ForeColor
		{
			get
			{
				object item = ViewState["ForeColor"];
				return item == null ? Color.Empty : (Color)item;
			}
			set
			{
				ViewState["ForeColor"] = value;
			}
		}

		[Browsable(true)]
		public override FontInfo Font
		{
			get
			{
				if (_buttonStyle == null)
				{
					// The Style wraps this control's own StateBag, so font settings are stored and
					// restored with the same view state as the other properties.
					_buttonStyle = new Style(ViewState);
					if (IsTrackingViewState)
					{
						((IStateManager)_buttonStyle).TrackViewState();
					}
				}
				return _buttonStyle.Font;
			}
		}

		#region Html 部分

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
		#endregion

		#region 内部呈现

		/// <summary>
		/// The title container holds the icon container (with the Image) and then the button
		/// container (with the LinkButton). The content container follows it and receives every
		/// button from Buttons, in collection order.
		/// </summary>
		protected virtual void CreateControlHierarchy()
		{
			_titleContainer = new Panel();
			_iconContainer = new Panel();
			_icon = new System.Web.UI.WebControls.Image();
			_iconContainer.Controls.Add(_icon);

			_buttonContainer = new Panel();
			_button = new LinkButton();
			_buttonContainer.Controls.Add(_button);

			_titleContainer.Controls.Add(_iconContainer);
			_titleContainer.Controls.Add(_buttonContainer);

			_contentContainer = new Panel();

			// IDs are assigned only at run time; in the designer the child controls have no
			// explicit ID.
			if (!DesignMode)
			{
				_titleContainer.ID = "TitleContainer";
				_iconContainer.ID = "IconContainer";
				_icon.ID = "Icon";
				_buttonContainer.ID = "ButtonContainer";
				_button.ID = "Button";
				_contentContainer.ID = "ContentContainer";
			}

			foreach (CenterLeftMenuButton menuButton in Buttons)
			{
				// Adding a button here makes it a child of the content container and removes it
				// from any previous parent.
				_contentContainer.Controls.Add(menuButton);
			}

			Controls.Add(_titleContainer);
			Controls.Add(_contentContainer);
		}

		#endregion
	}
}
