using System.Web.UI;

// 控件经 ClientScript.GetWebResourceUrl 取用的内嵌资源（图片与 flash0.swf，文件在 Manage/Images 与 Images 下，
// 以 csproj 中的 LogicalName 嵌入为下列全名）。

// Master
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Master.Images.body.gif", "image/gif")]

// Head
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.bg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.logobg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.itembg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.seclude.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.zh_CN.logout.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Head.Images.en_US.logout.gif", "image/gif")]

// CenterHead
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterHead.Images.Menu.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterHead.Images.Left.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterHead.Images.Center.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterHead.Images.Right.gif", "image/gif")]

// CenterEnd
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images.Menu.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images.Left.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images.Center.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterEnd.Images.Right.gif", "image/gif")]

// CenterRight
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterRight.Images.bg.gif", "image/gif")]

// CenterLeftMenu
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.TitleBg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.Expanded.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.Collapse.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.SelectedButtonBg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.ButtonBg.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenu.Images.EndBg.gif", "image/gif")]

// Copyright
[assembly: WebResource("BrisaVik.SDK.Web.Controls.Manage.Copyright.Images.Copyright.gif", "image/gif")]

// ImageView
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.leftTop.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.top.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.rightTop.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.left.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.right.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.leftBottom.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.bottom.gif", "image/gif")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.ImageView.Images.rightBottom.gif", "image/gif")]

// FlashImageView
[assembly: WebResource("BrisaVik.SDK.Web.Controls.FlashImageView.BackImage.png", "image/png")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.FlashImageView.flash0.swf", "application/x-shockwave-flash")]
[assembly: WebResource("BrisaVik.SDK.Web.Controls.FlashImageView.FlashImageView.gif", "image/gif")]
