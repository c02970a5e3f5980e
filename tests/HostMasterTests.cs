/*
 * Exercises the Master control on the shared host the same way the controls tests do. Each test
 * opens a HostClient and GETs a page to keep its hidden fields, then posts back, async or in full,
 * and reads panels from the delta or from the page. Values and Style are small regex readers, and
 * the controls tests reuse Values. Choices that must outlast a request travel in a cookie or in
 * server storage, and a later GET checks them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    /// <summary>Master on example/Default.aspx and tests/pages/Master.aspx, through the running host.</summary>
    [Collection("Host")]
    public class HostMasterTests
    {
        private readonly HostFixture _host;

        public HostMasterTests(HostFixture host)
        {
            _host = host;
        }

        internal static string Values(string html, string attribute)
        {
            // Collects every value of the attribute in document order; only word characters match.
            // For example, three IsSelected attributes of True, False and False give
            // "True,False,False".
            return String.Join(",", Regex.Matches(html, attribute + "=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        internal static string Style(string html, string id)
        {
            // Reads the style of the element with that id, provided the style follows the id
            // inside the same tag.
            return Regex.Match(html, "id=\"" + id + "\"[^>]*style=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void MasterRendersItsFivePartsAndTheDefaultAscxOnAFirstVisit()
        {
            // Each of the five parts must render its own UpdatePanel div.
            string html = new HostClient(_host).Get("Default.aspx");
            foreach (string part in new[] { "Head", "CenterHead", "Center", "CenterEnd", "Copyright" })
                Assert.Contains("<div id=\"Master1_" + part + "UpdatePanel\">", html);
            Assert.Contains("<span style=\"font-size:16px;color:#fff;padding-left:8px\">Example</span></td><td id=\"Master1_HeadTable_HeadItemCell0\"", html);
            Assert.Contains("<input type=\"image\" name=\"Master1$HeadTable$HeadLogoutCell$HeadLogout\"", html);
            Assert.Contains(">Center head</span></td>", html);
            Assert.Contains(">Copyright example</span></td>", html);
            Assert.Contains("width:980px", Style(html, "Master1_CenterHeadTable"));
            Assert.Contains("width:760px", Style(html, "Master1_Copyright"));
            Assert.Contains("Welcome.ascx:", html);
            // On a first visit only the first button, the default Welcome, is selected.
            Assert.Equal("True,False,False", Values(html, "IsSelected"));
        }

        [Fact]
        public void HeadItemClickRaisesExpansionAndLoadsItsUserControl()
        {
            var client = new HostClient(_host);
            client.Get("Default.aspx");
            // The target uses $-separated unique ids, while the panels in the delta are looked up
            // by _-separated client ids.
            Delta delta = client.Async("Master1$HeadUpdatePanel", "Master1$HeadTable$ctl00$LinkButton");
            Assert.Contains("Expansion: Open users", delta.Panel("StatusPanel"));
            Assert.Contains("Users.ascx:", delta.Panel("Master1_CenterUpdatePanel"));
            Assert.Equal("False,True,False", Values(delta.Panel("Master1_CenterUpdatePanel"), "IsSelected"));
            Assert.Equal("UpdateComplete", delta.Of("dataItem", "Master1_HeadTable"));
            // The head click stores the loaded control's path in the Ascx cookie in its ~-prefixed
            // form.
            Assert.Equal("~/Ascx/Users.ascx", client.Cookie("Ascx"));
        }

        [Fact]
        public void LogoutRaisesHeadLogoutRemovesTheSessionKeyAndRedirects()
        {
            var client = new HostClient(_host);
            Assert.Contains("<span id=\"SignedIn\">admin</span>", client.Get("Default.aspx"));
            // An image button posts no event target; its click travels as .x and .y coordinates,
            // and Async derives the script manager's target from them.
            Delta delta = client.Async("Master1$HeadUpdatePanel", "", "",
                "Master1$HeadTable$HeadLogoutCell$HeadLogout.x", "5", "Master1$HeadTable$HeadLogoutCell$HeadLogout.y", "5");
            // Because the post is async, the redirect comes as a pageRedirect entry rather than as
            // a status code.
            Assert.Equal("/Default.aspx?signedout=1", delta.Of("pageRedirect"));
            // Following the redirect by hand shows the signed-out state and the message HeadLogout
            // left.
            string html = client.Get("Default.aspx?signedout=1");
            Assert.Contains("<span id=\"SignedIn\">nobody</span>", html);
            Assert.Contains("HeadLogout: admin signed out", html);
        }

        [Theory, InlineData(false), InlineData(true)]
        public void TitleClickTogglesItAndClosesTheOthersUnlessMultiLine(bool multiLine)
        {
            var client = new HostClient(_host);
            // The multi query picks the mode; only the first title starts expanded.
            Assert.Equal("True,False,False", Values(client.Get("t/Master.aspx?multi=" + (multiLine ? "1" : "0")), "IsExpanded"));
            Delta delta = client.Async("Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Title&1");
            // In single-line mode, opening title 1 closes title 0; in multi-line mode title 0
            // stays open.
            Assert.Equal(multiLine ? "True,True,False" : "False,True,False", Values(delta.Panel("Master1_CenterUpdatePanel"), "IsExpanded"));
            // A second click on the same title collapses it again.
            delta = client.Async("Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Title&1");
            Assert.Equal(multiLine ? "True,False,False" : "False,False,False", Values(delta.Panel("Master1_CenterUpdatePanel"), "IsExpanded"));
        }

        [Fact]
        public void ButtonClickSelectsItAloneRaisesCommandAndLoadsItsUserControl()
        {
            var client = new HostClient(_host);
            client.Get("Default.aspx");
            Delta delta = client.Async("Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Button&2");
            Assert.Contains("CenterLeftMenuCommand: Reports Show reports", delta.Panel("StatusPanel"));
            Assert.Equal("False,False,True", Values(delta.Panel("Master1_CenterUpdatePanel"), "IsSelected"));
            Assert.Contains("Reports.ascx:", delta.Panel("Master1_CenterUpdatePanel"));
            Assert.Equal("UpdateComplete", delta.Of("dataItem", "Master1_CenterLeftMenu"));
        }

        [Theory, InlineData("Cookie", false), InlineData("Session", false), InlineData("Application", true), InlineData("Cache", true)]
        public void TheLoadedUserControlIsShownAgainOnALaterRequest(string mode, bool sharedByAllVisitors)
        {
            // A new run value per test keeps each case's URL unique.
            string path = "t/Master.aspx?mode=" + mode + "&run=" + Guid.NewGuid().ToString("N");
            var client = new HostClient(_host);
            string html = client.Get(path);
            // DefaultAscx; the Welcome button's Ascx differs from it only in case.
            Assert.Contains("Welcome.ascx:", html);
            Assert.Equal("True,False,False", Values(html, "IsSelected"));
            // Button 1 selects Users. The async answer is not checked, because the next GET shows
            // what was stored.
            client.Async("Master1$CenterLeftUpdatePanel", "Master1$CenterLeftMenu", "Button&1");
            html = client.Get(path);
            Assert.Contains("Users.ascx:", html);
            Assert.Equal("False,True,False", Values(html, "IsSelected"));
            // A fresh client has no cookie and no session, so it sees Users only in the modes that
            // store the choice for all visitors.
            Assert.Equal(sharedByAllVisitors, new HostClient(_host).Get(path).Contains("Users.ascx:"));
        }

        [Fact]
        public void UpdateAscxWithAUserControlShowsItAndRemembersItsPath()
        {
            var client = new HostClient(_host);
            client.Get("Default.aspx");
            // OpenReports sits in StatusPanel and sets the control from code; the cookie then
            // keeps the path without the ~ prefix.
            Delta delta = client.Async("StatusPanel", "OpenReports");
            Assert.Contains("Reports.ascx:", delta.Panel("Master1_CenterUpdatePanel"));
            Assert.Equal("/Ascx/Reports.ascx", client.Cookie("Ascx"));
            Assert.Contains("Reports.ascx:", client.Get("Default.aspx"));
        }

        [Fact]
        public void ACookieThatNamesNoUserControlLoadsTheDefaultAscx()
        {
            var client = new HostClient(_host);
            // A value that is not a user control path is replaced by the default path.
            client.Cookies.Add(client.Url(""), new System.Net.Cookie("Ascx", "Users"));
            Assert.Contains("Welcome.ascx:", client.Get("Default.aspx"));
            Assert.Equal("~/Ascx/Welcome.ascx", client.Cookie("Ascx"));
        }

        [Fact]
        public void EmptiedItemsAndTitlesStayEmptyOnLaterPostBacks()
        {
            var client = new HostClient(_host);
            string[] texts = { "MasterTitle", "HeadItem", "MenuTitle" };
            string html = client.Get("t/Emptied.aspx");
            Assert.All(texts, text => Assert.Contains(">" + text + "<", html));
            // The first postback empties the texts, and a second plain postback shows they stay
            // empty on later requests.
            client.PostBack("Empty");
            html = client.PostBack("");
            Assert.All(texts, text => Assert.DoesNotContain(">" + text + "<", html));
        }
    }
}
