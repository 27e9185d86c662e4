/*
 * Activates a machine at a location for a product type and version.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IApiInfoService
    {
        Task<ApiInfo> ActivateMachine(long locationId, string version, ProductType type);
    }
}
