/*
 * Adds nothing to BaseService; the interface it implements declares no members.
 */
namespace Studio.Client.Api
{
    public class LocationServiceMappingActiveProductService : BaseService, ILocationServiceMappingActiveProductService
    {
    }
}
