/*
 * Checks that Series.List holds the expected serials and matches case-sensitively: both the
 * all-lower and all-upper forms are listed, and a mixed-case form is not.
 */
using SeriNo;
using Xunit;

namespace Tests
{
    public class SeriesTests
    {
        [Fact]
        public void ListHoldsKnownSerialsCaseSensitively()
        {
            Assert.Contains("BFEBFBFF000306A9", Series.List);
            Assert.DoesNotContain("BFEBFBFF000306A8", Series.List);
            Assert.Contains("_ffff_", Series.List);
            Assert.Contains("_FFFF_", Series.List);
            Assert.DoesNotContain("_Ffff_", Series.List);
        }
    }
}
