/*
 * Renders a hyperlink (`a` element) that wraps one child Image. The image-facing properties (Url,
 * ImageBorderStyle, ImageBackColor, ImageBorderWidth, ImageCssClass, AlternateText) read and write
 * that Image directly. PostUrl and Target are kept in ViewState, and query parameters are kept in
 * the Query collection. OnPreRender clears the anchor's inline Style. Render then copies the
 * anchor's size onto the image, builds the query string, sets href and target on the anchor and
 * lets the base class write the anchor and the image inside it.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel;
using BrisaVik.SDK.Web.Controls.Properties;
using System.Web.UI.WebControls;
using System.Web;
using BrisaVik.SDK.Web.ComponentModel.Design;

namespace BrisaVik.SDK.Web.Controls
{
	/// <summary>
	/// 超链接网页组合
	/// </summary>
	[ToolboxItemFilter("BrisaVik.SDK.Web.Controls", ToolboxItemFilterType.Custom)]
	[SRDescription("ImageUrl",typeof(Resources))]
	public class ImageUrl : CompositeControl
	{
		/// <summary>
		/// tagkey
		/// </summary>
		[Browsable(false)]
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.A;
			}
		}
		/// <summary>
		/// tagname
		/// </summary>
		protected override string TagName
		{
			get
			{
				return "a";
			}
		}

		// Image的直接属性
		/// <summary>
		/// 目标地址
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue("")]
		[SRDescription("ImageUrl_Url", typeof(Resources))]
		[Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Bindable(true)]
		public string Url
		{
			// The image field is created with the control, so these forwarders work before
			// CreateChildControls has added it to Controls.
			get { return this.image.ImageUrl; }
			set { this.image.ImageUrl = value; }
		}

		/// <summary>
		/// 图片的边框样式
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[DefaultValue(BorderStyle.NotSet)]
		[SRDescription("ImageUrl_ImageBorderStyle", typeof(Resources))]
		[Bindable(true)]
		public BorderStyle ImageBorderStyle
		{
			get { return this.image.BorderStyle; }
			set { this.image.BorderStyle = value; }
		}

		/// <summary>
		/// 背景色
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[SRDescription("ImageUrl_ImageBackColor", typeof(Resources))]
		[Browsable(true)]
		[Bindable(true)]
		public System.Drawing.Color ImageBackColor
		{
			get { return this.image.BackColor; }
			set { this.image.BackColor = value; }
		}

		/// <summary>
		/// 边框宽度
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[SRDescription("ImageUrl_ImageBorderWidth", typeof(Resources))]
		[Browsable(true)]
		[Bindable(true)]
		public Unit ImageBorderWidth
		{
			get { return this.image.BorderWidth; }
			set { this.image.BorderWidth = value; }
		}

		/// <summary>
		/// Css类名
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("")]
		[SRDescription("ImageUrl_ImageCssClass", typeof(Resources))]
		[Browsable(true)]
		[Bindable(true)]
		public string ImageCssClass
		{
			get { return this.image.CssClass; }
			set { this.image.CssClass = value; }
		}

		/// <summary>
		/// 替换文本
		/// </summary>
		[Category("Behavior")]
		[DefaultValue("")]
		[SRDescription("ImageUrl_AlternateText", typeof(Resources))]
		[Browsable(true)]
		[Bindable(true)]
		public string AlternateText
		{
			get { return this.image.AlternateText; }
			set { this.image.AlternateText = value; }
		}

		// 超链接的直接属性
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
		[Description("")]
		[SRDescription("ImageUrl_Query", typeof(Resources))]
		public UrlQueryCollection Query
		{
			get
			{
				return this.query;
			}
		}

		/// <summary>
		/// 指向的url
		/// </summary>
		[SRCategory("Url")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Bindable(true)]
		[DefaultValue("")]
		[Browsable(true)]
		[SRDescription("ImageUrl_PostUrl", typeof(Resources))]
		public string PostUrl
		{
			get
			{
				object url = this.ViewState["PostUrl"];
				// When PostUrl was never set, ViewState holds null and the getter returns an empty
				// string, so Render writes no href.
				return url == null ? string.Empty : (string)url;
			}
			set
			{
				this.ViewState["PostUrl"] = value;
			}
		}

		/// <summary>
		/// 子控件
		/// </summary>
		private Image image = new Image();
		/// <summary>
		/// 创建子控件
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clearing first keeps a repeated call from adding the same Image instance twice.
			this.Controls.Clear();

			this.Controls.Add(this.image);

			// Drops any view state recorded for the child, so the image's values come from the
			// forwarding properties rather than from saved child state.
			this.ClearChildViewState();
		}

		/// <summary>
		/// 目标网页打开的模式
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(TargetMode._blank)]
		[SRDescription("ImageUrl_Target", typeof(Resources))]
		[Browsable(true)]
		[Bindable(true)]
		[CLSCompliant(false)]
		public TargetMode Target
		{
			get
			{
				object target = this.ViewState["Target"];
				// When Target was never assigned, the getter falls back to _blank, matching the
				// DefaultValue attribute.
				return target == null ? TargetMode._blank : (TargetMode)target;
			}
			set
			{
				this.ViewState["Target"] = value;
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Inline Style entries on the anchor are removed on each request before base
			// pre-render runs, so entries added through Style[...] do not reach the output.
			this.Style.Clear();
			base.OnPreRender(e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// The anchor's Width and Height are also given to the image, so the picture takes the
			// size set on the control.
			this.image.Width = this.Width;
			this.image.Height = this.Height;

			string query = string.Empty;
			// The first item opens the string with "?" and the rest join with "&". Only values
			// whose IsUrlEncode is true pass through HttpUtility.UrlEncode. For example, a=1 (not
			// encoded) then b="x y" (encoded) gives "?a=1&b=x+y".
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
				// ResolveUrl turns an app-relative path such as "~/page.aspx" into a path the
				// browser can use, and the built query is appended to it.
				this.Attributes["href"] = this.ResolveUrl(this.PostUrl) + query;
			}
			// The enum member's name becomes the attribute text, so the default gives
			// target="_blank".
			this.Attributes["target"] = this.Target.ToString();

			base.Render(writer);
		}
	}
}
