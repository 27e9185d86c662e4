/*
 * Reads inventory by barcode, by category or by location service. Also posts inventory requests,
 * driver deliveries and location-service inventory lists through BaseService.Request.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace Studio.Client.Api
{
    public class InventoryService : BaseService, IInventoryService
    {
        /// <summary>
        /// The barcode goes into the URL path escaped.
        /// </summary>
        public async Task<Inventory> GetInventory(long locationId, string barcode)
        {
            return await Request<Inventory>($"Inventory/{locationId}/{System.Uri.EscapeDataString(barcode)}", HttpMethod.Get);
        }

        public async Task<InventoryCategory> GetCategory(long id)
        {
            return await Request<InventoryCategory>($"InventoryCategory/{id}", HttpMethod.Get);
        }

        public async Task<List<Inventory>> GetLocationInventory(long LocationId, long serviceId)
        {
            // Both ids are path segments, location first and then service; the JSON array reply
            // becomes a List<Inventory>.
            JArray result = await Request<JArray>($"inventories/{LocationId}/{serviceId}", HttpMethod.Get);

            return result.ToObject<List<Inventory>>();
        }

        public async Task PostRequestInventory(List<RequestedInventory> requestedInventories)
        {
            // PostRequestInventory and PostLocationServiceInventoriesAsync parse the reply as a
            // JArray, and PostDelivery parses it as object. All three then discard it, so callers
            // see only success or an exception.
            await Request<JArray>("RequestedInventories", HttpMethod.Post, requestedInventories);
        }

        public async Task PostDelivery(DriverDelivery driverDelivery)
        {
            await Request<object>("DriverDelivery", HttpMethod.Post, driverDelivery);
        }

        public async Task PostLocationServiceInventoriesAsync(List<LocationServiceInventory> locationServiceInventories)
        {
            await Request<JArray>("LocationServiceInventory", HttpMethod.Post, locationServiceInventories);
        }
    }
}
