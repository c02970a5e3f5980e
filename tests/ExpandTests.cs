using BrisaVik.SDK.Web;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    public class ExpandTests
    {
        [Fact]
        public void CommaListTrimsAndLowersItems()
        {
            Assert.Equal("a,b c,d", new[] { " A ", "b C", "d" }.BuildCommaDelimitedStringFromList(true));
            Assert.Equal("A,b", new[] { " A", "b " }.BuildCommaDelimitedStringFromList(false));
        }
    }
}
