/*
 * Activates a machine by posting its location id, software version and product type to the ApiInfo
 * resource through BaseService.Request, and returns the server's ApiInfo reply.
 */
using System.Threading.Tasks;
using System.Net.Http;
using Studio.Entities;
namespace Studio.Client.Api
{
    public class ApiInfoService : BaseService, IApiInfoService
    {
        public async Task<ApiInfo> ActivateMachine(long locationId, string version, ProductType type)
        {
            return await Request<ApiInfo>(
                "ApiInfo",
                HttpMethod.Post, 
                new ApiInfoBindingModel { 
                    LocationId = locationId, 
                    SoftwareVersion = version,
                    SoftwareType = type
                }
            );
        }
    }
}
