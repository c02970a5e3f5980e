/*
 * Renders a text hyperlink as an `a` element, with PostUrl, Text and Target kept in ViewState and
 * query parameters kept in the Query collection. Render builds href and target the same way as the
 * image link. RenderEndTag then writes the link text between the open and close tags, so the
 * visible label comes from Text or, when Text is empty, from the control's ID.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel;
using BrisaVik.SDK.Web.Controls.Properties;
using System.Web;
using BrisaVik.SDK.Web.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls
{
	/// <summary>
	/// 连接网页的超链接composite
	/// </summary>
	[ToolboxItemFilter("BrisaVik.SDK.Web.Controls", ToolboxItemFilterType.Custom)]
	[SRDescription("LinkToUrlControl", typeof(Resources))]
	public class LinkToUrl : System.Web.UI.WebControls.WebControl
	{

		protected override string TagName
		{
			get { return "a"; }
		}

		protected override void CreateChildControls()
		{
			// No children are created here; the link's content comes only from RenderEndTag.
			base.CreateChildControls();
		}

		protected override void Render(HtmlTextWriter writer)
		{
			string query = string.Empty;
			// Joins items as "?n1=v1&n2=v2", encoding a value only when its IsUrlEncode is true.
			// For example, q="a&b" encoded gives "?q=a%26b".
			foreach (UrlQueryItem item in this.query)
			{
				if (query == string.Empty)
				{
					query += "?" + item.Name + "=" + (item.IsUrlEncode == true ? HttpUtility.UrlEncode(item.Value) : item.Value);
				}
				else
				{
					query += "&" + item.Name + "=" + (item.IsUrlEncode == true ? HttpUtility.UrlEncode(item.Value) : item.Value);
				}
			}
			// 判断地址是否为空

			if (this.PostUrl != string.Empty)
			{
				// Reached only when PostUrl is not empty; otherwise the anchor is written with no
				// href.
				this.Attributes["href"] = this.ResolveUrl(this.PostUrl) + query;
			}
			// The default Target renders as target="_blank".
			this.Attributes["target"] = this.Target.ToString();
			base.Render(writer);
		}

		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.A;
			}
		}

		public override void RenderBeginTag(System.Web.UI.HtmlTextWriter writer)
		{
			// Base writes the opening tag with the href and target attributes set in Render.
			base.RenderBeginTag(writer);
		}

		public override void RenderEndTag(System.Web.UI.HtmlTextWriter writer)
		{

			// The label is written just before the closing tag. With Text unset and ID "lnkHome",
			// the output is `<a ...>lnkHome</a>`.
			if (this.Text == string.Empty)
			{
				writer.Write(this.ID);
			}
			else
			{
				writer.Write(this.Text);
			}

			base.RenderEndTag(writer);
		}

		/// <summary>
		/// 指向的url
		/// </summary>
		[SRCategory("Url")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Bindable(true)]
		[DefaultValue("")]
		[Browsable(true)]
		[SRDescription("LinkToUrl_PostUrl", typeof(Resources))]
		public string PostUrl
		{
			get
			{
				object url = this.ViewState["PostUrl"];
				return url == null ? string.Empty : (string)url;
			}
			set
			{
				this.ViewState["PostUrl"] = value;
			}
		}

		/// <summary>
		/// 按键文字
		/// </summary>
		[DefaultValue("")]
		[SRDescription("LinkToUrl_Text", typeof(Resources))]
		[Bindable(true)]
		[Browsable(true)]
		public string Text
		{
			get
			{
				object text = this.ViewState["Text"];
				return text == null ? string.Empty : (string)text;
			}
			set
			{
				this.ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// 目标网页打开的模式
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(TargetMode._blank)]
		[Bindable(true)]
		[CLSCompliant(false)]
		[Browsable(true)]
		[SRDescription("LinkToUrl_Target", typeof(Resources))]
		public TargetMode Target
		{
			get
			{
				object target = this.ViewState["Target"];
				// Returns _blank when nothing was stored, in line with the DefaultValue attribute.
				return target == null ? TargetMode._blank : (TargetMode)target;
			}
			set
			{
				this.ViewState["Target"] = value;
			}
		}

		/// <summary>
		/// Created with the control and exposed only through a getter, so designers and page markup
		/// fill this one instance instead of replacing it.
		/// </summary>
		private UrlQueryCollection query = new UrlQueryCollection();
		/// <summary>
		/// Url查询参数
		/// </summary>
		[Category("Behavior")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(UrlQueryCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[SRDescription("LinkToUrl_Query", typeof(Resources))]
		[Description("")]
		public UrlQueryCollection Query
		{
			get
			{
				return this.query;
			}
		}
	}
}
