/*
 * Checks the view-state behaviour shared by four control-state collections. The Kind adapter lets
 * each xUnit theory run the same steps on every collection listed in Kinds. The theories model a
 * page: items added before TrackViewState stand for markup, changes after it are what
 * SaveViewState must carry, and a collection rebuilt the same way loads the saved state. Separate
 * facts check that UrlQueryCollection matches items by reference and that CookiePermission.Demand
 * answers per request.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Web.UI;
using BrisaVik.SDK.Web.Controls;
using BrisaVik.SDK.Web.Controls.Manage;
using BrisaVik.Game;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    public class CollectionTests
    {
        /// <summary>
        /// Keeps its text in ViewState, so once tracking starts, setting Name marks the item
        /// changed and puts it into the saved state.
        /// </summary>
        class NamedItem : ControlStateItemBase
        {
            public string Name { get { return (string)ViewState["Name"]; } set { ViewState["Name"] = value; } }
        }

        class NamedItems : ControlStateCollectionBase { }

        /// <summary>Adapts one of the view-state collections: make one, add an item with a text, read and write an item's text.</summary>
        public class Kind
        {
            public string Name;
            public Func<IStateManager> Create;
            public Action<IStateManager, string> Add;
            public Action<IStateManager, int, string> Insert;
            public Func<IStateManager, int, string> Get;
            public Action<IStateManager, int, string> Set;
            public Action<IStateManager, int> RemoveAt;
            public Action<IStateManager, int, string> Replace;
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// Reads the text straight from the item's non-public ViewState by reflection, since
        /// ControlStateItemBase has no Name to call.
        /// </summary>
        static string BagText(ControlStateItemBase item)
        {
            StateBag bag = (StateBag)typeof(ControlStateItemBase).GetProperty("ViewState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item, null);
            return (string)bag["Name"];
        }

        public static TheoryData<Kind> Kinds()
        {
            // Each adapter's Insert adds the empty item first and sets its text afterwards, so the
            // text changes while the item is already in the collection.
            return new TheoryData<Kind>
            {
                new Kind { Name = "ControlStateCollectionBase", Create = () => new NamedItems(),
                    Add = (c, t) => ((NamedItems)c).Add(new NamedItem { Name = t }),
                    Insert = (c, i, t) => { NamedItem n = new NamedItem(); ((NamedItems)c).Insert(i, n); n.Name = t; },
                    Get = (c, i) => BagText(((NamedItems)c)[i]),
                    Set = (c, i, t) => ((NamedItem)((NamedItems)c)[i]).Name = t,
                    RemoveAt = (c, i) => ((NamedItems)c).RemoveAt(i),
                    Replace = (c, i, t) => ((NamedItems)c)[i] = new NamedItem { Name = t } },
                new Kind { Name = "HeadItemCollection", Create = () => new HeadItemCollection(),
                    Add = (c, t) => ((HeadItemCollection)c).Add(new HeadItem { Text = t }),
                    Insert = (c, i, t) => { HeadItem n = new HeadItem(); ((HeadItemCollection)c).Insert(i, n); n.Text = t; },
                    Get = (c, i) => ((HeadItemCollection)c)[i].Text,
                    Set = (c, i, t) => ((HeadItemCollection)c)[i].Text = t,
                    RemoveAt = (c, i) => ((HeadItemCollection)c).RemoveAt(i),
                    Replace = (c, i, t) => ((HeadItemCollection)c)[i] = new HeadItem { Text = t } },
                new Kind { Name = "LeftMenuTitleCollection", Create = () => new LeftMenuTitleCollection(),
                    Add = (c, t) => ((LeftMenuTitleCollection)c).Add(new CenterLeftMenuTitle { Text = t }),
                    Insert = (c, i, t) => { CenterLeftMenuTitle n = new CenterLeftMenuTitle(); ((LeftMenuTitleCollection)c).Insert(i, n); n.Text = t; },
                    Get = (c, i) => ((LeftMenuTitleCollection)c)[i].Text,
                    Set = (c, i, t) => ((LeftMenuTitleCollection)c)[i].Text = t,
                    RemoveAt = (c, i) => ((LeftMenuTitleCollection)c).RemoveAt(i),
                    Replace = (c, i, t) => ((LeftMenuTitleCollection)c)[i] = new CenterLeftMenuTitle { Text = t } },
                new Kind { Name = "CenterLeftMenuButtonCollection", Create = () => new CenterLeftMenuButtonCollection(),
                    Add = (c, t) => ((CenterLeftMenuButtonCollection)c).Add(new CenterLeftMenuButton { Text = t }),
                    Insert = (c, i, t) => { CenterLeftMenuButton n = new CenterLeftMenuButton(); ((CenterLeftMenuButtonCollection)c).Insert(i, n); n.Text = t; },
                    Get = (c, i) => ((CenterLeftMenuButtonCollection)c)[i].Text,
                    Set = (c, i, t) => ((CenterLeftMenuButtonCollection)c)[i].Text = t,
                    RemoveAt = (c, i) => ((CenterLeftMenuButtonCollection)c).RemoveAt(i),
                    Replace = (c, i, t) => ((CenterLeftMenuButtonCollection)c)[i] = new CenterLeftMenuButton { Text = t } },
            };
        }

        [Theory, MemberData(nameof(Kinds))]
        public void ViewStateRoundTripsAsDeltaAndAsFullSnapshot(Kind kind)
        {
            // Delta: a changed item and an appended one travel by index onto the same markup-built items.
            IStateManager before = kind.Create();
            // "a" and "b" are added before tracking, so they play the markup items the page
            // rebuilds on its own.
            kind.Add(before, "a");
            kind.Add(before, "b");
            before.TrackViewState();
            kind.Set(before, 1, "b2");
            kind.Add(before, "c");
            // When only a changed item and appended items follow tracking, the state is a Pair
            // delta keyed by index rather than a full list.
            object delta = before.SaveViewState();
            Assert.IsType<Pair>(delta);
            IStateManager after = kind.Create();
            kind.Add(after, "a");
            kind.Add(after, "b");
            // The receiver must already hold a and b, because the delta only carries the change at
            // index 1 and the appended c.
            after.LoadViewState(delta);
            Assert.Equal(3, ((ICollection)after).Count);
            Assert.Equal(new[] { "a", "b2", "c" }, new[] { kind.Get(after, 0), kind.Get(after, 1), kind.Get(after, 2) });

            // Insert and remove shift indexes, so the next save holds every item in order.
            kind.Insert(before, 0, "z");
            // The list was a, b2, c; inserting z gives z, a, b2, c, and removing index 2 drops b2,
            // leaving z, a, c. Because indexes moved, the save is a full object[] snapshot.
            kind.RemoveAt(before, 2);
            object full = before.SaveViewState();
            Assert.IsType<object[]>(full);
            IStateManager rebuilt = kind.Create();
            // Loading the snapshot into an empty collection rebuilds every item, and the next save
            // stays a full snapshot instead of turning back into a delta.
            rebuilt.LoadViewState(full);
            Assert.Equal(new[] { "z", "a", "c" }, new[] { kind.Get(rebuilt, 0), kind.Get(rebuilt, 1), kind.Get(rebuilt, 2) });
            Assert.IsType<object[]>(rebuilt.SaveViewState());
        }

        /// <summary>A collection as a page rebuilds it from markup (a, b, c) before tracking and loading state.</summary>
        static IStateManager Markup(Kind kind)
        {
            IStateManager c = kind.Create();
            kind.Add(c, "a");
            kind.Add(c, "b");
            kind.Add(c, "c");
            // Tracking starts after the three items, as it would once the page has built them from
            // markup.
            c.TrackViewState();
            return c;
        }

        static string[] Texts(Kind kind, IStateManager c)
        {
            string[] texts = new string[((ICollection)c).Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = kind.Get(c, i);
            return texts;
        }

        [Theory, MemberData(nameof(Kinds))]
        public void FullSnapshotReplacesTheMarkupItemsOnEachPostback(Kind kind)
        {
            IStateManager removed = Markup(kind);
            // Removing index 1 of a, b, c leaves a, c; loaded onto fresh markup a, b, c, the
            // snapshot must replace those items, not patch them.
            kind.RemoveAt(removed, 1);
            IStateManager first = Markup(kind);
            first.LoadViewState(removed.SaveViewState());
            Assert.Equal(new[] { "a", "c" }, Texts(kind, first));
            IStateManager second = Markup(kind);
            // State saved by a collection that itself loaded a snapshot must still drop b on the
            // following postback.
            second.LoadViewState(first.SaveViewState());
            Assert.Equal(new[] { "a", "c" }, Texts(kind, second));

            // Removing every item is saved too, so the markup items do not come back.
            kind.RemoveAt(second, 0);
            kind.RemoveAt(second, 0);
            // Removing index 0 twice emptied the list, and the saved state still records that, so
            // fresh markup a, b, c loads as empty.
            IStateManager emptied = Markup(kind);
            emptied.LoadViewState(second.SaveViewState());
            Assert.Empty(Texts(kind, emptied));
        }

        [Theory, MemberData(nameof(Kinds))]
        public void ItemReplacedThroughTheIndexerIsSaved(Kind kind)
        {
            IStateManager replaced = Markup(kind);
            // Putting a new object at index 1 must be saved even though no existing item changed.
            kind.Replace(replaced, 1, "n");
            IStateManager after = Markup(kind);
            after.LoadViewState(replaced.SaveViewState());
            Assert.Equal(new[] { "a", "n", "c" }, Texts(kind, after));
        }

        [Fact]
        public void UrlQueryCollectionFindsItemsByReference()
        {
            UrlQueryCollection query = new UrlQueryCollection();
            UrlQueryItem id = new UrlQueryItem { Name = "id", Value = "1" };
            UrlQueryItem page = new UrlQueryItem { Name = "page", Value = "2" };
            query.Add(id);
            // Inserting page at 0 moves id to index 1.
            query.Insert(0, page);
            Assert.Equal(1, query.IndexOf(id));
            Assert.Same(page, query[0]);
            // A separate item with equal name and value is not found, since lookups compare
            // references.
            Assert.False(query.Contains(new UrlQueryItem { Name = "id", Value = "1" }));
            query.Remove(page);
            Assert.Same(id, query[0]);
            Assert.Single(query);
        }

        [Fact]
        public void CookiePermissionFollowsTheGscSignIn()
        {
            // With no request context set, the attribute and GSC forms are granted, while
            // Demand(true), a Page and an attribute demanding environment permissions are refused.
            Assert.True(CookiePermission.Demand(new CookiePermissionAttribute(false)));
            Assert.True(CookiePermission.Demand(new GSC { LoginStatus = true }));
            Assert.True(CookiePermission.Demand(new CookiePermissionAttribute()));
            Assert.True(CookiePermission.Demand(new GSC()));
            Assert.False(CookiePermission.Demand(true));
            Assert.False(CookiePermission.Demand(new Page()));
            Assert.False(CookiePermission.Demand(new CookiePermissionAttribute { DemandEnvironmentPermissions = true }));
            Assert.True(CookiePermission.Demand(false));
        }

        [Fact]
        public void CookiePermissionHoldsEachRequestsOwnSignIn()
        {
            GSC signedIn = new GSC { LoginStatus = true };
            try
            {
                // A new request context, so the answer is held against this request.
                System.Web.HttpContext.Current = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://localhost/", ""), new System.Web.HttpResponse(System.IO.TextWriter.Null));
                // Checking the signed-in GSC on this request lets a later Demand(true) on the same
                // request pass.
                Assert.True(CookiePermission.Demand(signedIn));
                Assert.True(CookiePermission.Demand(true));
                // Another visitor's request, on which no signed-in page was checked.
                System.Web.HttpContext.Current = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://localhost/", ""), new System.Web.HttpResponse(System.IO.TextWriter.Null));
                // A new context has seen no check, so the earlier request's answer does not carry
                // over.
                Assert.False(CookiePermission.Demand(true));
            }
            finally
            {
                // Clearing the static context keeps it from reaching other tests.
                System.Web.HttpContext.Current = null;
            }
        }
    }
}
