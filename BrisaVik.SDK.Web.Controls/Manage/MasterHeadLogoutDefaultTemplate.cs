/*
 * Builds the header logout ImageButton with CommandName "HeadLogout" and picks its image during
 * data binding. At that point the Master control is reached through the button's naming container.
 * A set HeadLogoutImageUrl wins; otherwise a culture-specific embedded image is used.
 */
namespace BrisaVik.SDK.Web.Controls.Manage
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
    using System.Threading;

	internal sealed class MasterHeadLogoutDefaultTemplate : ITemplate
	{
		//实现了ITemplate的接口方法
		void ITemplate.InstantiateIn(Control owner)
		{
			// A new button has no ID, so appending the suffix gives it the ID "HeadLogout".
			ImageButton button = new ImageButton();

			//设置ID和CommandName
			button.ID = button.ID + "HeadLogout";
			button.CommandName = "HeadLogout";

			// The image is chosen when the button is data bound, once it sits in the control tree
			// and its naming container can be walked up to the Master.
			button.DataBinding += new EventHandler(dataBinding);

			owner.Controls.Add(button);
		}

		//button的databinding事件
		private void dataBinding(object sender, EventArgs e)
		{
			ImageButton button=(ImageButton)sender;

			//找到Master控件
			Master masterControl = ((Master.HeadControl)button.NamingContainer.Parent.Parent)._owner;

            //将当前文化标签的中划线替换为下划线
            string culture = Thread.CurrentThread.CurrentCulture.Name.Replace("-", "_");

			// Culture "zh-CN" becomes "zh_CN", giving the resource name
			// "Head.Images.zh_CN.logout.gif".
			if (string.IsNullOrEmpty(masterControl.HeadLogoutImageUrl))
			{
				button.ImageUrl = masterControl.GetWebResourceUrl("Head.Images." + culture + ".logout.gif");
			}
			else
			{
				button.ImageUrl = masterControl.HeadLogoutImageUrl;
			}
		}
	}
}
