/*
 * Declares no members; LocationService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface ILocationService
    {
    }
}
