/*
 * Declares handler delegates for the left menu's action and command events, each taking sender and
 * arguments.
 */
namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 左边菜单提交事件处理
	/// </summary>
	public delegate void CenterLeftMenuActionEventHandler(object sender, CenterLeftMenuActionEventArgs e);
	public delegate void CenterLeftMenuCommandEventHandler(object sender, CenterLeftMenuCommandEventArgs e);
}
