/*
 * Declares two interfaces for types that expose a left menu's buttons or its titles through a
 * get-only collection property.
 */
namespace BrisaVik.SDK.Web.Controls
{
	/// <summary>
	/// 按钮集合借口
	/// </summary>
	public interface ICenterLeftMenuButtonCollection
	{
		BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuButtonCollection Buttons { get; }
	}

	/// <summary>
	/// 标题集合借口
	/// </summary>
	public interface ICenterLeftMenuTitleCollection
	{
		BrisaVik.SDK.Web.Controls.Manage.LeftMenuTitleCollection Titles { get; }
	}
}
