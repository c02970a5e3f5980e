// Stand-in, not the real thing: the game host's page (another product, a sign-in host) that
// knows whether its user is signed in. Only what CookiePermission.Demand(Page) reads is here.
// Nobody is signed in until the hosting code (or a test) sets LoginStatus.
namespace BrisaVik.Game
{
    /// <summary>
    /// Stand-in for the game host's page.
    /// </summary>
    public class GSC : System.Web.UI.Page
    {
        /// <summary>
        /// Whether the page's user is signed in; false until set.
        /// </summary>
        public bool LoginStatus { get; set; }
    }
}
