/*
 * Checks what client calls do when BaseService has no company subdomain set.
 */
using System.Threading.Tasks;
using Studio.Client.Api;
using Studio.Entities;
using Xunit;

namespace Studio.Tests
{
    public class ClientApiTests
    {
        [Fact]
        public async Task NothingIsSentBeforeACompanyIsSet()
        {
            BaseService.SubdomainName = null;
            // The heartbeat returns false, yet the announcement still comes back.
            Assert.False(await new HeartbeatService().SendHeartbeat("hw", 1));
            Assert.NotNull(await new AnnouncementService().GetAnnouncement(Platform.Android, "1.0"));
        }
    }
}
