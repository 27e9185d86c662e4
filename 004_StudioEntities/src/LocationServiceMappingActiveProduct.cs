/*
 * Links a location service mapping to an active inventory item and a category id, with navigation
 * to the inventory record.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationServiceMappingActiveProduct
    {
        public long LocationServiceMappingId { get; set; }
        public long InventoryId { get; set; }
        public int CategoryId { get; set; }
        public virtual Inventory Inventory { get; set; }
    }
}
