/*
 * Flat row for one location service mapping: its name, service, optional source mapping, location,
 * company, route, schedule, warehouse, depreciation flag and location reset modifier. These are
 * the mapping-level fields of LocationServiceMappingInventory plus the name, with no per-item
 * data.
 */
namespace Studio.Entities
{
    public class LocationServiceMappingsForInventory
    {
        public long LocationServiceMappingId { get; set; }
        public long ServiceId { get; set; }
        public long? TakeInventoryFromLocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public long LocationId { get; set; }
        public long CompanyId { get; set; }
        public bool LocationDepreciationActive { get; set; }
        public long DeliveryRouteId { get; set; }
        public long DeliveryScheduleId { get; set; }
        public long WarehouseId { get; set; }
        public decimal? LocationResetModifier { get; set; }
    }
}
