/*
 * Fetches the announcement that applies to a platform and app version.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IAnnouncementService
    {
        Task<Announcement> GetAnnouncement(Platform platform, string version);
    }
}
