/*
 * Adds nothing to BaseService; its ILocationService contract declares no members.
 */
namespace Studio.Client.Api
{
    public class LocationService : BaseService, ILocationService
    {
    }
}
