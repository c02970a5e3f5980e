/*
 * Builds the design-surface preview of a FlashImageView. After Initialize stores the control,
 * GetDesignTimeHtml rebuilds its children and swaps the content for a placeholder image and
 * caption, sized to fit inside the padding border. It then renders the control to an HTML string.
 * Styles and sizes are written onto the component instance itself, and any exception comes back as
 * its text in place of a preview.
 */
using System;
using System.Web.UI;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;

namespace BrisaVik.SDK.Web.Controls
{
	internal sealed class FlashImageViewDesigner : DataBoundControlDesigner
	{
		FlashImageView _FlashImageViewControl;
		public override void Initialize(System.ComponentModel.IComponent Component)
		{
			base.Initialize(Component);
			// The cast throws InvalidCastException if the designer is attached to anything but a
			// FlashImageView; GetDesignTimeHtml relies on this field being set.
			_FlashImageViewControl = (FlashImageView)Component;
		}
		public override string GetDesignTimeHtml()
		{
			String RetVal = "";
			try
			{
				((System.Web.UI.WebControls.ICompositeControlDesignerAccessor)(_FlashImageViewControl)).RecreateChildControls();
				// Clearing after the rebuild drops the runtime content, so only the placeholder
				// image and caption added below are rendered.
				_FlashImageViewControl.ContentContainer.Controls.Clear();
				_FlashImageViewControl.Style["overflow"] = "hidden";
				_FlashImageViewControl.Style["padding"] = _FlashImageViewControl.Padding.ToString();
                // Only an empty BackImage selects the embedded BackImage.png resource; any other
                // value is resolved as a client URL.
                _FlashImageViewControl.Style["background-image"] = "url(" + (_FlashImageViewControl.BackImage == String.Empty ? _FlashImageViewControl.ResolveClientUrl(_FlashImageViewControl.Page.ClientScript.GetWebResourceUrl(_FlashImageViewControl.GetType(), "BrisaVik.SDK.Web.Controls.FlashImageView.BackImage.png")) : _FlashImageViewControl.ResolveClientUrl(_FlashImageViewControl.BackImage)) + ")";

                _FlashImageViewControl.ContentContainer.Style[HtmlTextWriterStyle.BackgroundColor] = "#ffffff";

                // With no border style the container takes the full control size.
                if (_FlashImageViewControl.PaddingBorderStyle == System.Web.UI.WebControls.BorderStyle.NotSet || _FlashImageViewControl.PaddingBorderStyle == System.Web.UI.WebControls.BorderStyle.None)
				{
					_FlashImageViewControl.ContentContainer.Height = _FlashImageViewControl.Height;
					_FlashImageViewControl.ContentContainer.Width = _FlashImageViewControl.Width;
				}
				else
				{
					// A border style with no width takes 8 pixels from each dimension, so a
					// 200x150 control gets a 192x142 container; with a width of 3, twice that is
					// taken, giving 194x144. The int cast truncates fractions, and the unit type
					// of Height and Width is not checked.
					if (_FlashImageViewControl.PaddingBorderWidth.IsEmpty)
					{
						_FlashImageViewControl.ContentContainer.Height = Unit.Pixel((int)(_FlashImageViewControl.Height.Value - 8));
						_FlashImageViewControl.ContentContainer.Width = Unit.Pixel((int)(_FlashImageViewControl.Width.Value - 8));
					}
					else
					{
						_FlashImageViewControl.ContentContainer.Height = Unit.Pixel((int)(_FlashImageViewControl.Height.Value - (_FlashImageViewControl.PaddingBorderWidth.Value * 2)));
						_FlashImageViewControl.ContentContainer.Width = Unit.Pixel((int)(_FlashImageViewControl.Width.Value - (_FlashImageViewControl.PaddingBorderWidth.Value * 2)));
					}
				}
				_FlashImageViewControl.ContentContainer.Style["overflow"] = "hidden";
				_FlashImageViewControl.ContentContainer.Style["text-align"] = "center";

				System.Web.UI.WebControls.Image previewImage = new System.Web.UI.WebControls.Image();
				previewImage.Width = _FlashImageViewControl.ContentContainer.Width;
				// The image leaves room for the caption below it: a 142 px container with
				// TextHeight 20 gives a 122 px image.
				previewImage.Height = Unit.Pixel((int)((int)_FlashImageViewControl.ContentContainer.Height.Value - _FlashImageViewControl.TextHeight.Value));
				previewImage.ImageUrl = _FlashImageViewControl.ResolveUrl(_FlashImageViewControl.Page.ClientScript.GetWebResourceUrl(_FlashImageViewControl.GetType(), "BrisaVik.SDK.Web.Controls.FlashImageView.FlashImageView.gif"));
				_FlashImageViewControl.ContentContainer.Controls.Add(previewImage);

				System.Web.UI.WebControls.Label ShowTitleLabel = new System.Web.UI.WebControls.Label();
				ShowTitleLabel.Text = "FlashImageView Design";
				_FlashImageViewControl.ContentContainer.Controls.Add(ShowTitleLabel);

				var _StringWriter = new StringWriter();
				var _HtmlTextWriter = new HtmlTextWriter(_StringWriter);
				_FlashImageViewControl.RenderControl(_HtmlTextWriter);
				RetVal = _StringWriter.ToString();
			}
			catch (Exception e)
			{
				RetVal = e.ToString();
			}
			return RetVal;
		}
	}
}
