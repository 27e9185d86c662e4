/*
 * Reads a location's services and services model. It also reports driver task results, one at a
 * time or as a batch, and cycle-count results.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IDriverLocationService
    {
        Task<IList<Service>> GetLocationService(long locationId);
        Task<LocationServicesModel> GetLocationServicesModel(long locationId);
        Task UpdateDriverTaskResult(DriverTaskResult result);
        Task UpdateAllTasks(List<DriverTaskResult> result);
        Task UpdateDriverCycleCount(CycleCountResult result);
    }
}
