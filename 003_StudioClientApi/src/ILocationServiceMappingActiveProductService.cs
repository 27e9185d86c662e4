/*
 * Declares no members; implemented by LocationServiceMappingActiveProductService over BaseService.
 */
namespace Studio.Client.Api
{
    public interface ILocationServiceMappingActiveProductService
    {
    }
}
