/*
 * Looks up inventory by barcode at a location, categories by id, and a location service's stock.
 * It also posts inventory requests, driver deliveries and location service inventories.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IInventoryService
    {
        Task<Inventory> GetInventory(long locationId, string barcode);
        Task<InventoryCategory> GetCategory(long id);
        Task<List<Inventory>> GetLocationInventory(long LocationId, long serviceId);
        Task PostRequestInventory(List<RequestedInventory> requestedInventories);
        Task PostDelivery(DriverDelivery driverDelivery);
        Task PostLocationServiceInventoriesAsync(List<LocationServiceInventory> locationServiceInventories);
    }
}
