/*
 * Stores how many of one inventory item a location service mapping holds. Qty is required, while
 * the picklist quantity, requested quantity and request date may each be null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationServiceMappingQuantity
    {
        public long LocationServiceMappingId { get; set; }
        public long InventoryId { get; set; }
        public int Qty { get; set; }
        public int? PicklistQty { get; set; }
        public int? RequestedQty { get; set; }
        public DateTime? RequestDate { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }

    }
}
