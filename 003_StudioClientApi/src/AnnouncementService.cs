/*
 * Fetches, through the shared BaseService.Request helper, the announcement for one platform and
 * software version, both sent as query values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;
namespace Studio.Client.Api
{
	public class AnnouncementService : BaseService, IAnnouncementService
	{
        public async Task<Announcement> GetAnnouncement(Platform platform, string version)
        {
            return await Request<Announcement>($"Announcement?platform={platform}&version={version}", HttpMethod.Get);
        }
	}
}
