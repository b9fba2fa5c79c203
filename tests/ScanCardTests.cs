using System;
using System.Configuration;
using System.Threading.Tasks;
using PrivateCard;
using Xunit;

namespace Tests
{
    public class ScanCardTests
    {
        static ScanCardTests()
        {
            var path = new Uri(ConfigurationManager.AppSettings["SollevoBelPath"]);
            SollevoService.Program.Start(path.GetLeftPart(UriPartial.Authority) + "/");
        }

        [Fact]
        public async Task ScanOfKnownCardSucceeds()
        {
            var scan = Factory.Instance().Api.ScanCardAsync("1001", 10);
            // Checks that the call returns before the HTTP reply arrives.
            Assert.False(scan.IsCompleted);
            var response = await scan;

            Assert.True(response.Success);
            Assert.NotNull(response.ProcessId);
            Assert.NotNull(response.ReferenceCode);
        }

        [Fact]
        public async Task RefusalPassesMessageAndCodeThrough()
        {
            var response = await Factory.Instance().Api.ScanCardAsync("9999", 10);

            Assert.False(response.Success);
            Assert.Equal("unknown card", response.Message);
            Assert.Equal(404, response.Code);
        }
    }
}
