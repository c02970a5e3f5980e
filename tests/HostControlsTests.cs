/*
 * Drives the standalone controls through the shared running host, with one HostClient per test
 * standing for one browser. A GET keeps the page's hidden fields; full or async postbacks then
 * replay those fields with an event target and an argument. Assertions read the raw HTML through
 * small private regex helpers, and read async answers through Delta's panel and entry lookups.
 * Because the class is in the Host collection, it shares one HostFixture, and so one site, with
 * the Master tests, and it never runs in parallel with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    /// <summary>The standalone controls on example/Controls.aspx and tests/pages/ (beside the Master on Default.aspx where a job is the same), through the running host.</summary>
    [Collection("Host")]
    public class HostControlsTests
    {
        /// <summary>
        /// Shared by every test in the collection; each test builds its own HostClient, so cookies
        /// and hidden fields do not carry over between tests.
        /// </summary>
        private readonly HostFixture _host;

        public HostControlsTests(HostFixture host)
        {
            _host = host;
        }

        private static string Texts(string html, string idPattern)
        {
            // Joins the texts of the anchors whose id matches the regex fragment idPattern, in
            // document order; for example, links reading People and Users give "People,Users".
            // idPattern is a regex, so callers escape it themselves.
            return String.Join(",", Regex.Matches(html, "<a id=\"" + idPattern + "\"[^>]*>([^<]*)</a>").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        private static string Cell(string html, string id)
        {
            // Takes the first td with that id up to its first closing tag. Without Singleline the
            // dot stops at a newline, so the cell must close on the same line.
            return Regex.Match(html, "<td id=\"" + id + "\".*?</td>").Value;
        }

        private static string Frame(string html, string id)
        {
            // Singleline lets the match span lines. It ends at the first "\n</div>", so inner divs
            // closed on their own lines do not cut the frame short.
            return Regex.Match(html, "<div id=\"" + id + "\".*?\n</div>", RegexOptions.Singleline).Value;
        }

        /// <summary>An ImageView frame's pieces as "WxH@top,left".</summary>
        private static string Pieces(string frame)
        {
            // Each piece is a div whose style lists width and height first, then top and left; the
            // values may be negative. For example, width:100px;height:10px;...top:-10px;left:10px;
            // gives "100x10@-10,10".
            return String.Join(" ", Regex.Matches(frame, "<div style=\"width:(-?\\d+)px;height:(-?\\d+)px;[^\"]*top:(-?\\d+)px;left:(-?\\d+)px;")
                .Cast<Match>().Select(m => m.Groups[1] + "x" + m.Groups[2] + "@" + m.Groups[3] + "," + m.Groups[4]));
        }

        /// <summary>The FlashVars parameters, each value URL-decoded as the player does.</summary>
        private static string[] FlashVars(string html)
        {
            // The attribute is HTML-decoded, then split on &, and only the part after the first =
            // is unescaped. An escaped & inside a value therefore survives the split; for example,
            // "links=|Default.aspx%3Fx%3D1%26y%3D2" gives "links=|Default.aspx?x=1&y=2".
            return WebUtility.HtmlDecode(Regex.Match(html, "name='FlashVars' value='([^']*)'").Groups[1].Value).Split('&')
                .Select(p => p.Substring(0, p.IndexOf('=') + 1) + Uri.UnescapeDataString(p.Substring(p.IndexOf('=') + 1))).ToArray();
        }

        [Fact]
        public void StandaloneHeadAndCenterLeftMenuLoadIntoCenterRight()
        {
            var client = new HostClient(_host);
            // The first GET shows Welcome.ascx and stores the hidden fields the async posts below
            // depend on.
            Assert.Contains("Welcome.ascx:", client.Get("Controls.aspx"));
            // The first head link, posted from HeadPanel, loads Users.ascx into the center panel
            // and reports the expansion in StatusPanel.
            Delta delta = client.Async("HeadPanel", "Head1$ctl00$LinkButton");
            Assert.Contains("Users.ascx:", delta.Panel("CenterRight1_UpdatePanel"));
            Assert.Contains("Head Expansion: users", delta.Panel("StatusPanel"));
            Assert.Equal("UpdateComplete", delta.Of("dataItem", "Head1"));
            // The menu takes a "Button&index" argument; button 0 loads Welcome again and is the
            // only one marked selected.
            delta = client.Async("MenuPanel", "CenterLeftMenu1", "Button&0");
            Assert.Contains("Welcome.ascx:", delta.Panel("CenterRight1_UpdatePanel"));
            Assert.Contains("CenterLeftMenu Command: Welcome", delta.Panel("StatusPanel"));
            Assert.Equal("True,False", HostMasterTests.Values(delta.Panel("MenuPanel"), "IsSelected"));
            // The chosen control is remembered in the ControlsAscx cookie in its ~-prefixed form.
            Assert.Equal("~/Ascx/Welcome.ascx", client.Cookie("ControlsAscx"));
        }

        [Theory]
        [InlineData("Controls.aspx", "MenuPanel", "CenterLeftMenu1", "Title&5")]
        [InlineData("Controls.aspx", "MenuPanel", "CenterLeftMenu1", "Button&5")]
        [InlineData("Default.aspx", "Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Title&5")]
        [InlineData("Default.aspx", "Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Button&5")]
        public void CenterLeftMenuIgnoresAClickWhoseTitleOrButtonIsGone(string page, string panel, string target, string argument)
        {
            var client = new HostClient(_host);
            client.Get(page);
            // Index 5 names no title and no button on either page. The post must not bring back an
            // error entry for 500, and must not raise the menu's event.
            Delta delta = client.Async(panel, target, argument);
            Assert.Null(delta.Of("error", "500"));
            Assert.DoesNotContain("CenterLeftMenu", delta.Panel("StatusPanel"));
        }

        [Theory]
        [InlineData("Controls.aspx", "CenterLeftMenu1", "Button&1", "Users.ascx:", "CenterLeftMenu Command: Users")]
        [InlineData("Controls.aspx", "Head1$ctl01$LinkButton", "", "Reports.ascx:", "Head Expansion: reports")]
        [InlineData("Default.aspx", "Master1$CenterLeftMenu", "Button&2", "Reports.ascx:", "CenterLeftMenuCommand: Reports")]
        [InlineData("Default.aspx", "Master1$HeadTable$ctl00$LinkButton", "", "Users.ascx:", "Expansion: Open users")]
        public void HeadAndCenterLeftMenuLoadTheirUserControlOnAFullPostBack(string page, string target, string argument, string ascx, string said)
        {
            var client = new HostClient(_host);
            client.Get(page);
            // Unlike Async, a full postback returns the whole page, so both the loaded control and
            // the status text are found in one body.
            string html = client.PostBack(target, argument);
            Assert.Contains(ascx, html);
            Assert.Contains(said, html);
        }

        [Fact]
        public void CenterRightKeepsAPersistentCookieOfAUserControlPath()
        {
            var client = new HostClient(_host);
            // True when the cookie carries an expiry in the future, that is, when it is persistent
            // rather than a session cookie.
            Func<bool> persistent = () => client.Cookies.GetCookies(client.Url(""))["CenterAscx"].Expires > DateTime.Now;
            // A value that names no user control path falls back to Welcome, and the cookie is
            // rewritten with the default path.
            client.Cookies.Add(client.Url(""), new Cookie("CenterAscx", "Users"));
            Assert.Contains("Welcome.ascx:", client.Get("t/Center.aspx"));
            Assert.Equal("~/Ascx/Welcome.ascx", client.Cookie("CenterAscx"));
            // The persistence check follows a later request that carries the rewritten cookie.
            client.Get("t/Center.aspx");
            Assert.True(persistent());
            Assert.Contains("Reports.ascx:", client.PostBack("OpenReports"));
            // A path set from code is stored as given, without the ~ prefix, unlike the defaulted
            // one.
            Assert.Equal("/Ascx/Reports.ascx", client.Cookie("CenterAscx"));
            Assert.True(persistent());
        }

        [Fact]
        public void CenterHeadTakesItsMenuCellWidth()
        {
            // Only the menu cell of t/Center.aspx is checked, for its 120px width.
            Assert.Contains("width:120px;", Cell(new HostClient(_host).Get("t/Center.aspx"), "CenterHead1_MenuTop"));
        }

        [Fact]
        public void HeadBindsRowsAndCenterLeftMenuBindsThroughDataSourceID()
        {
            // Texts pulls the link texts of both controls from this one page.
            string html = new HostClient(_host).Get("t/Bound.aspx");
            // DataCellCount="3" keeps the first three rows.
            Assert.Equal("People,Users,Reports", Texts(html, "Head1_ctl\\d+_LinkButton"));
            // Rows with ParentId 0 are titles; the others are buttons of the title whose Id they name.
            Assert.Equal("People,Users,Groups,Reports,Daily", Texts(html, "CenterLeftMenu1_ctl\\d+(?:_ctl\\d+)?_Button"));
        }

        [Fact]
        public void CenterHeadCenterEndAndCopyrightRenderTheirTemplatesAndCellWidths()
        {
            string html = new HostClient(_host).Get("Controls.aspx");
            // Matches runs a regex: the cell holds its width style, then its template content.
            Assert.Matches("width:150px;.*><b>Menu</b></td>", Cell(html, "CenterHead1_MenuTop"));
            Assert.Matches("width:300px;.*>Left cell</td>", Cell(html, "CenterHead1_Left"));
            Assert.Matches("width:200px;.*>Center cell</td>", Cell(html, "CenterHead1_Center"));
            Assert.Contains("width:20px;", Cell(html, "CenterHead1_Right"));
            Assert.Contains("height:10px;width:150px;", Cell(html, "CenterEnd1_MenuTop"));
            Assert.Contains("height:10px;width:12px;", Cell(html, "CenterEnd1_Left"));
            // A center cell given no width renders width:auto.
            Assert.Contains("height:10px;width:auto;", Cell(html, "CenterEnd1_Center"));
            Assert.Contains("height:10px;width:14px;", Cell(html, "CenterEnd1_Right"));
            Assert.Matches("<div id=\"Copyright1\" style=\"height:51px;width:760px;[^>]*>\\s*Copyright example\\s*</div>", html);
        }

        [Fact]
        public void ImageViewSizesItsFrameAndFlashImageViewPassesTheBoundRows()
        {
            string html = new HostClient(_host).Get("Controls.aspx");
            string frame = Frame(html, "ImageView1");
            // Nine pieces make a 3x3 frame with a 10px border around the 100x60 image. Each top is
            // the piece's row position minus the summed heights of the pieces before it. For
            // example, the fourth piece follows 10+10+10=30px of pieces and belongs on row y=10,
            // so its top is -20.
            const string pieces = "10x10@0,0 100x10@-10,10 10x10@-20,110 10x60@-20,0 100x60@-80,10 10x60@-140,110 10x10@-140,0 10x10@-150,110 100x10@-160,10";
            Assert.Equal(pieces, Pieces(frame));
            // The image keeps its own 100x60 size inside the frame.
            Assert.Contains("<img src=\"Images/photo.png\" id=\"ImageView1_Image\" style=\"width:100px;height:60px;\" title=\"A photo\" />", frame);
            // Each field joins the bound rows with |; the size parameters follow. The whole array
            // is compared, so the order of the parameters counts too.
            Assert.Equal(new[] { "pics=/Images/photo.png|/Images/photo.png", "links=Default.aspx|Controls.aspx", "texts=First|Second", "borderwidth=320", "borderheight=220", "textheight=20" }, FlashVars(html));
            // Declared without a size, the frame takes the default 120x80.
            frame = Frame(new HostClient(_host).Get("t/Bound.aspx"), "ImageView1");
            // The frame's own size leads its style, while the pieces are unchanged, because they
            // do not depend on the frame size.
            Assert.StartsWith("<div id=\"ImageView1\" style=\"height:80px;width:120px;\">", frame);
            Assert.Equal(pieces, Pieces(frame));
        }

        [Fact]
        public void FlashImageViewKeepsOneEncodedEntryPerRowAcrossBindingsAndPostBacks()
        {
            // Two entries per field on both answers show that the second binding adds no rows and
            // that the unbound postback loses none.
            var client = new HostClient(_host);
            // Bound twice on the first request, not bound on the postback.
            foreach (string html in new[] { client.Get("t/Bound.aspx"), client.PostBack("") })
                Assert.Equal(new[] { "pics=/a.png|/b.png", "links=|Default.aspx?x=1&y=2", "texts=|Tom & Jerry" }, FlashVars(html).Take(3));
        }

        [Fact]
        public void ImageUrlAndLinkToUrlWriteHrefWithQueryItemsAndTarget()
        {
            string html = new HostClient(_host).Get("Controls.aspx");
            // Query values are URL-encoded (space as +, & as %26), and the separating & is
            // HTML-escaped inside the attribute.
            Assert.Contains("<a id=\"ImageUrl1\" href=\"/Default.aspx?id=7&amp;q=a+b%26c\" target=\"_self\"", html);
            Assert.Contains("<img src=\"Images/photo.png\" alt=\"photo\" style=\"height:36px;width:48px;\" /></a>", html);
            // Non-ASCII query text is written as UTF-8 bytes in lowercase percent-encoding.
            Assert.Contains("<a id=\"LinkToUrl1\" href=\"/Default.aspx?from=controls&amp;name=%e5%bc%a0+%e4%b8%89\" target=\"_blank\">To the Master</a>", html);
        }

        [Fact]
        public void UrlHelpersWorkInsideARequest()
        {
            string html = new HostClient(_host).Get("t/Urls.aspx");
            // UrlConvertor turns the physical path into one relative to the site, UrlConvertorLocal back.
            Assert.Contains("url=Images/photo.png\n", html);
            // same=True is the round trip between the two helpers, as the page writes it.
            Assert.Contains("same=True\n", html);
            // The root is the absolute URL of the host's port with a trailing slash.
            Assert.Contains("root=http://127.0.0.1:" + _host.Port + "/</pre>", html);
        }

        [Fact]
        public void WebResourceAddressesThePagesWriteAnswerWithThePictures()
        {
            var client = new HostClient(_host);
            // The logout image's src is read from the rendered Master.
            string logout = Regex.Match(client.Get("Default.aspx"), "name=\"Master1\\$HeadTable\\$HeadLogoutCell\\$HeadLogout\"[^>]*src=\"([^\"]*)\"").Groups[1].Value;
            // The FlashImageView background URL is read from its inline style.
            string back = Regex.Match(client.Get("Controls.aspx"), "<div id=\"FlashImageView1\" style=\"[^\"]*background-image:url\\(([^)]*)\\)").Groups[1].Value;
            foreach (var picture in new[] {
                new { Url = logout, Type = "image/gif", Name = "Manage.Head.Images.zh_CN.logout.gif" },
                new { Url = back, Type = "image/png", Name = "FlashImageView.BackImage.png" } })
            {
                // The URL is HTML-decoded because it came from an attribute, and its leading slash
                // is trimmed because Url adds one.
                HttpResponseMessage response = client.Send(HttpMethod.Get, WebUtility.HtmlDecode(picture.Url).TrimStart('/'), null);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal(picture.Type, response.Content.Headers.ContentType.MediaType);
                var expected = new MemoryStream();
                // The served bytes must equal the embedded resource under that name, and the
                // content type must match the picture's kind.
                typeof(BrisaVik.SDK.Web.Controls.Manage.Master).Assembly.GetManifestResourceStream("BrisaVik.SDK.Web.Controls." + picture.Name).CopyTo(expected);
                Assert.Equal(expected.ToArray(), response.Content.ReadAsByteArrayAsync().Result);
            }
        }
    }
}
