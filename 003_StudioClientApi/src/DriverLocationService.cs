/*
 * Reads the services at a location, either as a list or as one LocationServicesModel, and posts
 * driver task results and cycle-count results.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;
namespace Studio.Client.Api
{
    public class DriverLocationService : BaseService, IDriverLocationService
    {
        public async Task<IList<Service>> GetLocationService(long locationId)
        {
            var result = await Request<JArray>($"Services?locationId={locationId}", HttpMethod.Get);

            return result.ToObject<IList<Service>>();
        }
        public async Task<LocationServicesModel> GetLocationServicesModel(long locationId)
        {
            return await Request<LocationServicesModel>($"ServicesModel?locationId={locationId}", HttpMethod.Get);
        }

        /// <summary>
        /// The update calls post their bodies as JSON and discard the reply, so a failure shows
        /// only as an ApiException or UnauthorizedException from Request.
        /// </summary>
        public async Task UpdateDriverTaskResult(DriverTaskResult result)
        {
            await Request<object>($"DriverTasks", HttpMethod.Post, result);
        }

        public async Task UpdateAllTasks(List<DriverTaskResult> result)
        {
            // Sends every task result in one request instead of one call per task.
            await Request<object>($"DriverTaskList", HttpMethod.Post, result);
        }

        public async Task UpdateDriverCycleCount(CycleCountResult result)
        {
            await Request<object>($"DriverTasks/CycleCountResult", HttpMethod.Post, result);
        }
    }
}
