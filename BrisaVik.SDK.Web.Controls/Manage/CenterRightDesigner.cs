/*
 * Builds the design-surface preview for a CenterRight control. It recreates the children and
 * applies inline styles for overflow, padding and a vertically repeating background. It sizes the
 * inner container, puts a "Content" placeholder into the load container and returns the control's
 * rendered markup as a string.
 */
using System;
using BrisaVik.SDK.Web.Controls.Manage;
using System.Web.UI.Design.WebControls;
using System.Web.UI;
using System.Web.UI.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 右侧内容容器的解析器
	/// </summary>
	class CenterRightDesigner : CompositeControlDesigner
	{
		private CenterRight _CenterRight;
		public override void Initialize(System.ComponentModel.IComponent Component)
		{
			// Always call the base class method.
			base.Initialize(Component);

			_CenterRight = (CenterRight)Component;
		}

			public override string GetDesignTimeHtml()
		{

			try
			{
				// Children are rebuilt first so that ControlContainer and LoadContainer exist
				// before they are styled and filled.
				CreateChildControls();

				_CenterRight.Style["overflow"] = "hidden";
				_CenterRight.Style["background-position"] = "right top";
				_CenterRight.Style["background-repeat"] = "repeat-y";
				_CenterRight.Style["padding-bottom"] = _CenterRight.PaddingBottom.ToString();
				_CenterRight.Style["padding-left"] = _CenterRight.PaddingLeft.ToString();
				_CenterRight.Style["padding-top"] = _CenterRight.PaddingTop.ToString();
				_CenterRight.Style["padding-right"] = _CenterRight.PaddingRight.ToString();
				// With no BackImage set, the preview uses the embedded "bg.gif" resource URL as
				// the background.
				if (string.IsNullOrEmpty(_CenterRight.BackImage))
				{
					_CenterRight.Style["background-image"] = "url(" + _CenterRight.ResolveClientUrl(_CenterRight.GetWebResourceUrl("bg.gif")) + ")";
				}
				else
				{
					_CenterRight.Style["background-image"] = "url(" + _CenterRight.ResolveClientUrl(_CenterRight.BackImage) + ")";
				}

				_CenterRight.ControlContainer.Style["text-align"] = "center";
				_CenterRight.ControlContainer.Style["vertical-align"] = "middle";
				_CenterRight.ControlContainer.Style["overflow"] = "hidden";
				_CenterRight.ControlContainer.Style["background-color"] = "#FFFFCC";
				// The container is 4 pixels narrower than the control, taking Width's numeric
				// value whatever its unit; for example, 200px gives 196px.
				_CenterRight.ControlContainer.Width = System.Web.UI.WebControls.Unit.Pixel((int)(_CenterRight.Width.Value - 4));
				_CenterRight.ControlContainer.Height = _CenterRight.Height;

				// 增加内容
				System.Web.UI.LiteralControl lc = new LiteralControl("Content");
				// Replaces whatever the load container held with the single placeholder text, so
				// repeated previews do not pile up content.
				_CenterRight.LoadContainer.Controls.Clear();
				_CenterRight.LoadContainer.Controls.Add(lc);

				System.IO.StringWriter sw = new System.IO.StringWriter();
				System.Web.UI.HtmlTextWriter HtmlTw = new System.Web.UI.HtmlTextWriter(sw);
				_CenterRight.RenderControl(HtmlTw);

				return sw.ToString();
			}
			catch (System.Exception ex)
			{
				// Any failure is returned as the exception text, which the designer then shows as
				// the preview in place of the control.
				return ex.ToString();
			}


		}
	}
}
