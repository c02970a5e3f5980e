using BrisaVik.SDK.Web.Controls.Manage;
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 左菜单按钮的解析器
	/// </summary>
	sealed class CenterLeftMenuButtonDesigner : ControlDesigner
	{
		private CenterLeftMenuButton _LeftMenuButton;
		private bool _isComponentChanged = false;
		public override void Initialize(System.ComponentModel.IComponent Component)
		{
			// Always call the base class method.
			base.Initialize(Component);

			_LeftMenuButton = (CenterLeftMenuButton)Component;
		}

		public override void OnComponentChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs ce)
		{
			// Always call the base class method.
			base.OnComponentChanged(sender, ce);

			// The flag blocks nested handling while this handler sets IsSelected on other buttons.
			// If those assignments raise change events of their own, those events do not start a
			// second clearing pass. Every button designer hears every change: only the changed
			// button's designer acts, and a change without a member names no property.
			if (!_isComponentChanged && ce.Component == _LeftMenuButton && ce.Member != null)
			{
				switch (ce.Member.Name)
				{
					case "IsSelected":
						_isComponentChanged = true;
						// Only a change to true is handled. Turning a button off leaves the others
						// untouched, so no button may end up selected.
						if ((bool)ce.NewValue == true)
						{
							// The menu is searched for in two layouts: a CenterLeftMenu three
							// parents up, or a Master seven parents up. In any other nesting
							// nothing is cleared.
							if (_LeftMenuButton.Parent != null && _LeftMenuButton.Parent.Parent != null && _LeftMenuButton.Parent.Parent.Parent != null
								&& _LeftMenuButton.Parent.Parent.Parent is CenterLeftMenu)
							{
								foreach (CenterLeftMenuTitle title in ((CenterLeftMenu)_LeftMenuButton.Parent.Parent.Parent).Titles)
								{
									foreach (CenterLeftMenuButton button in title.Buttons)
									{
										button.IsSelected = false;
									}
								}

								// Set again after the loop, because the loop also clears this
								// button when it belongs to the same titles.
								_LeftMenuButton.IsSelected = true;
							}
							else if (_LeftMenuButton.Parent != null && _LeftMenuButton.Parent.Parent != null && _LeftMenuButton.Parent.Parent.Parent != null
									&& _LeftMenuButton.Parent.Parent.Parent.Parent != null && _LeftMenuButton.Parent.Parent.Parent.Parent.Parent != null
									&& _LeftMenuButton.Parent.Parent.Parent.Parent.Parent.Parent != null
									&& _LeftMenuButton.Parent.Parent.Parent.Parent.Parent.Parent.Parent is Master)
							{
								foreach (CenterLeftMenuTitle title in ((Master)_LeftMenuButton.Parent.Parent.Parent.Parent.Parent.Parent.Parent).CenterLeftMenuTitles)
								{
									foreach (CenterLeftMenuButton button in title.Buttons)
									{
										button.IsSelected = false;
									}
								}

								_LeftMenuButton.IsSelected = true;
							}
						}
						break;
				}
				// Reset for every member name, not only IsSelected, so later changes are handled
				// again.
				_isComponentChanged = false;
			}
		}

		public override void OnComponentChanging(object sender, System.ComponentModel.Design.ComponentChangingEventArgs ce)
		{
			// Always call the base class method.
			base.OnComponentChanging(sender, ce);

		}
	}
}
