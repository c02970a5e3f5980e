/*
 * Supplies an ITemplate whose InstantiateIn adds no controls to its owner.
 */
namespace BrisaVik.SDK.Web.Controls.Manage
{
	using System.Web.UI;
	using System.Web.UI.WebControls;

	internal sealed class LeftMenuEndDefaultTemplate : ITemplate
	{
		//实现了ITemplate的接口方法
		void ITemplate.InstantiateIn(Control owner)
		{

		}
	}
}
