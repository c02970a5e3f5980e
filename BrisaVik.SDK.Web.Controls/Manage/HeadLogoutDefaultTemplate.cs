/*
 * Supplies the default content for a Head control's logout slot: one ImageButton with the command
 * name HeadLogout. Its image is chosen at data-binding time, either from the Head's LogoutImageUrl
 * or, when that is empty, from an embedded resource named after the current culture.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    #region HeadLogout模板

    internal sealed class HeadLogoutDefaultTemplate : ITemplate
    {
        void ITemplate.InstantiateIn(Control owner)
        {
            ImageButton imageButton = new ImageButton();
            imageButton.ID += "HeadLogout";
            imageButton.CommandName = "HeadLogout";
            imageButton.DataBinding += dataBinding;

            owner.Controls.Add(imageButton);
        }

        private void dataBinding(Object sender, EventArgs e)
        {
            ImageButton imageButton = (ImageButton)sender;
            Head head = (Head)((TemplateTableCellOwner)imageButton.NamingContainer).Owner;

            // A culture named en-US becomes en_US, which gives the resource name en_US.logout.gif.
            String culture =
                System.Threading.Thread.CurrentThread.CurrentCulture.Name.Replace("-", "_");

            if (String.IsNullOrEmpty(head.LogoutImageUrl) == true)
            {
                imageButton.ImageUrl = head.GetWebResourceUrl(culture + ".logout.gif");
            }
            else
            {
                imageButton.ImageUrl = head.LogoutImageUrl;
            }
        }
    }

    #endregion
}
