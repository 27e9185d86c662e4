/*
 * Holds one picklist reset entry per service mapping and inventory item. Count and Override are
 * both nullable, so CountToPrint falls back to 0.
 */
using System;

namespace Studio.Entities
{
    public partial class GetPicklistResets_Result
    {
        public long LocationServiceMappingId { get; set; }
        public long InventoryId { get; set; }
        public int? Count { get; set; }
        public int? Override { get; set; }
        public string InventoryName { get; set; }
        public long WarehouseId { get; set; }
        public DateTimeOffset? Updated { get; set; }
    }
}
