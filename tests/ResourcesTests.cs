/*
 * Tests the web controls assembly's resources. One test reads designer descriptions under a
 * switched UI culture. The other builds the full list of expected embedded file names and checks
 * that each one is declared with WebResourceAttribute, has the right content type, and is embedded
 * in the assembly manifest.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web.UI;
using BrisaVik.SDK.Web.ComponentModel.Design;
using BrisaVik.SDK.Web.Controls;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void DescriptionsComeFromPropertiesResources()
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            // Descriptions are read under zh-CN. The finally block restores the thread's previous
            // culture even when an assertion fails.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            try
            {
                Assert.Equal("Src", TypeDescriptor.GetProperties(typeof(ImageView))["Src"].Description);
                // A key with no matching resource must come back as the key itself.
                Assert.Equal("NoSuchKey", new SRDescriptionAttribute("NoSuchKey", "BrisaVik.SDK.Web.Controls.Properties.Resources", typeof(ImageView)).Description);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = old;
            }
        }

        [Fact]
        public void EveryWebResourceIsDeclaredAndEmbedded()
        {
            const string c = "BrisaVik.SDK.Web.Controls.", m = c + "Manage.";
            // Yields 32 names ending in .gif (1+6+8+3+6+8), then the png and swf, for 34 in total.
            string[] names = new[] { m + "Master.Images.body" }
                .Concat(new[] { "bg", "logobg", "itembg", "seclude", "zh_CN.logout", "en_US.logout" }.Select(n => m + "Head.Images." + n))
                .Concat(new[] { "CenterHead", "CenterEnd" }.SelectMany(p => new[] { "Menu", "Left", "Center", "Right" }.Select(n => m + p + ".Images." + n)))
                .Concat(new[] { m + "CenterRight.Images.bg", m + "Copyright.Images.Copyright", c + "FlashImageView.FlashImageView" })
                .Concat(new[] { "TitleBg", "Expanded", "Collapse", "SelectedButtonBg", "ButtonBg", "EndBg" }.Select(n => m + "CenterLeftMenu.Images." + n))
                .Concat(new[] { "leftTop", "top", "rightTop", "left", "right", "leftBottom", "bottom", "rightBottom" }.Select(n => c + "ImageView.Images." + n))
                .Select(n => n + ".gif")
                .Concat(new[] { c + "FlashImageView.BackImage.png", c + "FlashImageView.flash0.swf" }).ToArray();
            var asm = typeof(ImageView).Assembly;
            // ToDictionary throws on a repeated WebResource name, so duplicate declarations fail
            // this test.
            var declared = asm.GetCustomAttributes(typeof(WebResourceAttribute), false).Cast<WebResourceAttribute>().ToDictionary(a => a.WebResource, a => a.ContentType);
            string[] embedded = asm.GetManifestResourceNames();
            Assert.Equal(34, names.Length);
            foreach (string name in names)
            {
                string ext = name.Substring(name.LastIndexOf('.') + 1);
                // For example, "flash0.swf" expects "application/x-shockwave-flash" and
                // "BackImage.png" expects "image/png". An undeclared name throws
                // KeyNotFoundException.
                Assert.Equal(ext == "swf" ? "application/x-shockwave-flash" : "image/" + ext, declared[name]);
                Assert.Contains(name, embedded);
            }
        }
    }
}
