/*
 * Carries a left-menu action's details to event handlers: the menu title involved, its expanded
 * and collapsed flags, and a command name and argument. All values are set once in the constructor
 * and exposed through getters only.
 */
using System;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 左菜单动作的参数
	/// </summary>
	public class CenterLeftMenuActionEventArgs : EventArgs
	{
		private CenterLeftMenuTitle _title;
		private bool _isCollapse;
		private bool _isExpanded;
		private string _commandName;
		private string _commandArgument;
		/// <summary>
		/// 构造方法
		/// </summary>
		public CenterLeftMenuActionEventArgs(CenterLeftMenuTitle title, bool isExpanded, bool isCollapse, string commandName, string commandArgument)
		{
			this._title = title;
			// The constructor takes isExpanded before isCollapse, and each value is stored into
			// its matching field, so callers must pass the flags in that order.
			this._isExpanded = isExpanded;
			this._isCollapse = isCollapse;
			this._commandName = commandName;
			this._commandArgument = commandArgument;
		}

		/// <summary>
		/// 菜单标题
		/// </summary>
		public CenterLeftMenuTitle Title
		{
			get { return this._title; }
		}

		/// <summary>
		/// 展开
		/// </summary>
		public bool IsExpanded
		{
			get { return this._isExpanded; }
		}

		/// <summary>
		/// 收缩
		/// </summary>
		public bool IsCollapse
		{
			get
			{
				return this._isCollapse;
			}
		}
		

		/// <summary>
		/// 命令参数
		/// </summary>
		public string CommandArgument
		{
			get { return this._commandArgument; }
		}
		/// <summary>
		/// 命令名
		/// </summary>
		public string CommandName
		{
			get { return this._commandName; }
		}
	}
}
