/*
 * Per-warehouse reset quantity for an inventory item at a location service mapping, with an
 * optional override and update time. Unlike on PicklistEntry, Reset is required here.
 */
using System;

namespace Studio.Entities
{
    public class PicklistReset
    {
        public long LocationServiceMappingId { get; set; }
        public long WarehouseId { get; set; }
        public long InventoryId { get; set; }
        public int Reset { get; set; }
        public int? Override { get; set; }
        public DateTimeOffset Updated { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
        public virtual Warehouse Warehouse { get; set; }
    }
}
