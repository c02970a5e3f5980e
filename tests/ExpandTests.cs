/*
 * Unit tests that call the string and helper extensions directly, without the host: comma lists,
 * HTML and Base64 round trips, MD5 digests, timestamp file names, a size attribute's clamping, and
 * resource-backed category and description attributes. Each test stands alone. Only the resource
 * test changes shared thread state, the UI culture, and it puts the old culture back in a finally
 * block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using BrisaVik.SDK.Web.ComponentModel;
using BrisaVik.SDK.Web.ComponentModel.Design;
using BrisaVik.SDK.Web.IO;
using BrisaVik.SDK.Web.Security.Cryptography;
using BrisaVik.SDK.Web.Text;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    public class ExpandTests
    {
        [Fact]
        public void CommaListTrimsAndLowersItems()
        {
            // With true, each item is trimmed and lowered while inner spaces stay, so " A "
            // becomes "a" and "b C" becomes "b c".
            Assert.Equal("a,b c,d", new[] { " A ", "b C", "d" }.BuildCommaDelimitedStringFromList(true));
            // With false, items are only trimmed, so their case is kept.
            Assert.Equal("A,b", new[] { " A", "b " }.BuildCommaDelimitedStringFromList(false));
        }

        [Fact]
        public void ClientHtmlEncodeKeepsAlreadyEscapedEntitiesThroughTheRoundTrip()
        {
            const string html = "<a title=\"x\">&amp; &lt;b&gt; &quot;</a>";
            // The encoded form must contain no raw angle bracket or quote, so it can sit inside
            // markup.
            string encoded = html.ClientHtmlEncode();
            Assert.DoesNotContain("<", encoded);
            Assert.DoesNotContain("\"", encoded);
            // The round trip must return the input exactly. So entities already escaped, such as
            // &amp;, must be encoded again; if they were left alone, decoding would turn them into
            // raw characters.
            Assert.Equal(html, encoded.ClientHtmlDecode());
        }

        [Fact]
        public void Base64EncodersRoundTripAndWrapErrors()
        {
            Assert.Equal("5Lit5paHIGhp", "中文 hi".Base64Encoder());
            Assert.Equal("中文 hi", "5Lit5paHIGhp".Base64Decoder());
            Assert.Equal("5Lit5paHIGhp", "中文 hi".JavaScriptBase64Encoder());
            Assert.Equal("中文 hi", "5Lit5paHIGhp".JavaScriptBase64Decoder());
            // Assert.Throws matches the exact type, so a bad input fails with a plain Exception
            // whose message starts with the method name, not with a FormatException.
            Assert.StartsWith("Error in Base64Decoder", Assert.Throws<Exception>(() => "%%".Base64Decoder()).Message);
            Assert.StartsWith("Error in Base64Decoder", Assert.Throws<Exception>(() => "%%".JavaScriptBase64Decoder()).Message);
            // A null input to the encoder is wrapped the same way, with the encoder's own name in
            // the message.
            Assert.StartsWith("Error in Base64Encoder", Assert.Throws<Exception>(() => ((string)null).JavaScriptBase64Encoder()).Message);
        }

        [Fact]
        public void GetMD5GivesLowerHexDigestAndEmptyForEmpty()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", "abc".GetMD5());
            // An empty input yields an empty string, not the digest of zero bytes.
            Assert.Equal(string.Empty, "".GetMD5());
        }

        [Fact]
        public void MakeFileNameIsTheDigitsOfNow()
        {
            string name = ToolUtility.MakeFileName();
            // The name is digits only, 16 or 17 of them.
            Assert.Matches(new Regex("^[0-9]{16,17}$"), name);
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), name);
            // Fifty calls made in quick succession must give fifty distinct names.
            string[] names = Enumerable.Range(0, 50).Select(i => ToolUtility.MakeFileName()).ToArray();
            Assert.Equal(names.Length, names.Distinct().Count());
        }

        [Fact]
        public void DesignSizeLayoutClampsNegativeSizesToZero()
        {
            // A negative width is clamped to 0, while a positive height passes through unchanged;
            // ToString writes pixel units.
            DesignSizeLayoutAttribute size = new DesignSizeLayoutAttribute(-5, 120);
            Assert.Equal("0px", size.Width.ToString());
            Assert.Equal("120px", size.Height.ToString());
        }

        [Fact]
        public void CategoryAndDescriptionAreLookedUpInTheirResources()
        {
            // The old culture is saved, then en-US is forced so the resource lookups return the
            // English strings.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                // A property's Category on Master comes from the resource lookup, not from the raw
                // key.
                Assert.Equal("Center Left Menu", System.ComponentModel.TypeDescriptor
                    .GetProperties(typeof(BrisaVik.SDK.Web.Controls.Manage.Master))["CenterLeftMenuTitles"].Category);
                // A key with no resource falls back to the key itself.
                Assert.Equal("NoSuchCategory", new SRCategoryAttribute("NoSuchCategory").Category);
                Assert.Equal("Event", SRCategoryAttribute.Event.Category);

                const string baseName = "BrisaVik.SDK.Web.ComponentModel.Design.CategoryLocalizableAttributeResource";
                Assert.Equal("Session Event", new SRDescriptionAttribute("SessionEvent", baseName, typeof(SRCategoryAttribute)).Description);
                Assert.Equal("NoSuchKey", new SRDescriptionAttribute("NoSuchKey", baseName, typeof(SRCategoryAttribute)).Description);
                // The one-argument form returns its text unchanged.
                Assert.Equal("Plain text", new SRDescriptionAttribute("Plain text").Description);
            }
            finally
            {
                // Restoring the culture keeps later tests on this thread unaffected by en-US.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
