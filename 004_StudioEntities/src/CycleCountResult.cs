/*
 * Records an item count for one inventory item on one day under a driver task and a location
 * service mapping, with who updated it and when.
 */
using System;

namespace Studio.Entities
{
    public class CycleCountResult
    {
        public long DriverTaskId { get; set; }
        public long InventoryId { get; set; }
        public DateTime Day { get; set; }
        public int ItemCount { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public long UpdatedBy { get; set; }
        public long LocationServiceMappingId { get; set; }
        /// <summary>
        /// Nullable, so a count can be stored without any discrepancy value.
        /// </summary>
        public Nullable<int> Discrepancy { get; set; }
    
        public virtual User User { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
        public virtual DriverTask DriverTask { get; set; }
    }
}
