/*
 * A menu header entry rendered as a panel holding an empty inner panel followed by a LinkButton.
 * The LinkButton's text, command, font, colour and tooltip are copied from this control's
 * ViewState-backed properties. The control keeps its own StateBag and exposes it through explicit
 * IStateManager members, which save nothing when the bag was never created. The LinkButton
 * receives its values only when child controls are built, so later property changes reach it only
 * after the hierarchy is recreated. Width and Height are hidden from the designer and from code
 * outside the assembly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using BrisaVik.SDK.Web.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 菜单项
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	[NonVisualControl]
	[ToolboxData("<{0}:HeadItem runat=server></{0}:HeadItem>")]
    public class HeadItem : Panel, INamingContainer, IStateManager, ICompositeControlDesignerAccessor, IAutomaticLoadControl
	{
		private bool _isTrackingViewState;
		private StateBag _viewState;
		private LinkButton _linkButton;
		private Panel _topPanel;
		private Style _linkButtonFont = null;

		void ICompositeControlDesignerAccessor.RecreateChildControls()
		{
			ChildControlsCreated = false;

			EnsureChildControls();
		}

		internal void SetDirty()
		{
            // Only marks the bag dirty if it exists; without a bag there is nothing to save.
            if (_viewState != null)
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

		void IStateManager.LoadViewState(object state)
		{
			// Null state is skipped, so the bag is not created just to load nothing.
			if(state != null)
				((IStateManager)ViewState).LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			// Returns null when the bag was never created, which LoadViewState treats as nothing
			// to restore.
			return _viewState != null ? ((IStateManager)_viewState).SaveViewState() : null;
		}

		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();
		}

		protected override StateBag ViewState 
		{
			get 
			{
				if (_viewState == null) 
				{
					_viewState = new StateBag(false);
					if (_isTrackingViewState) {
						((IStateManager)_viewState).TrackViewState();
					}
				}
				return _viewState;
			}
		}
		#endregion

		public override string ToString()
		{
			return string.IsNullOrEmpty(ID) ? base.ToString() : ID;
		}

		[Browsable(false)]
		internal new Unit Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		[Browsable(false)]
		internal new Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		#region ----------创建子控件-----------

		protected override void CreateChildControls()
		{
			Controls.Clear();

			CreateControlHierarchy();
			// Discards view state saved for the old children, so the rebuilt panel and link button
			// start without stale values.
			ClearChildViewState();
		}

		protected virtual void CreateControlHierarchy()
		{
			Controls.Clear();
			// Reuses existing instances, including ones created early by the LinkButton or
			// TopPanel getters, so references handed out before building stay attached to the
			// rendered children.
			if (_topPanel == null)
				_topPanel = new Panel();
			if (_linkButton == null)
				_linkButton = new LinkButton();

			_linkButton.ID = "LinkButton";
			_linkButton.Text = Text;
			_linkButton.CommandArgument = CommandArgument;
			_linkButton.CommandName = CommandName;
			// Copies the settings returned by the Font getter, which also sets a 14px size when
			// none is stored.
			_linkButton.Font.CopyFrom(Font);
			_linkButton.ForeColor = ForeColor;
			_linkButton.ToolTip = ToolTip;
			Controls.Add(_topPanel);
			Controls.Add(_linkButton);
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

		public override FontInfo Font
		{
			get
			{
                if (_linkButtonFont == null)
                {
                    // The Style wraps this control's StateBag, so font settings persist alongside
                    // the other properties.
                    _linkButtonFont = new Style(ViewState);
                    if (_isTrackingViewState)
                    {
                        ((IStateManager)_linkButtonFont).TrackViewState();
                    }
                }
                // Reading Font writes the 14px default into the style when no size is set, so the
                // default becomes stored state and not only a returned value.
                if (_linkButtonFont.Font.Size.IsEmpty)
                {
                    _linkButtonFont.Font.Size = new FontUnit("14px");
                }
                return _linkButtonFont.Font;
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "#ffffff")]
		public override Color ForeColor
		{
			get
			{
                object item = ViewState["ForeColor"];
                if (item == null)
                {
                    // Without a stored value the colour is white (#ffffff), matching the
                    // DefaultValue attribute.
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                return (Color)item;
			}
			set
			{
				ViewState["ForeColor"] = value;
			}
		}
			
		[Browsable(false)]
		public LinkButton LinkButton
		{
			get
			{
                // Created on demand so callers can reach the button before child controls are
                // built; CreateControlHierarchy then reuses this same instance.
                if (_linkButton == null)
                    _linkButton = new LinkButton();
				return _linkButton;
			}
		}

		#region Overrides of WebControl
		protected override void Render(HtmlTextWriter writer)
		{
			if (this.Page != null)
			{
				this.Page.VerifyRenderingInServerForm(this);
			}
			base.Render(writer);
		}

		#endregion
		[Browsable(false)]
		internal Panel TopPanel
		{
			get
			{
                if (_topPanel == null)
                    _topPanel = new Panel();
				return _topPanel;
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public override string ToolTip
		{
			get
			{
                object item = ViewState["ToolTip"];
                return item == null ? string.Empty : (string)item;
			}
			set
			{
				ViewState["ToolTip"] = value;
			}
		}

        [Browsable(true)]
        [Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        public string Ascx
        {
            get 
            {
                // A missing value reads as an empty string; the path is only stored and returned
                // here.
                object value = ViewState["Ascx"];
                if (value == null)
                    return String.Empty;

                return (string)value;
            }
            set 
            {
                ViewState["Ascx"] = value;
            }
        }
	}
}
