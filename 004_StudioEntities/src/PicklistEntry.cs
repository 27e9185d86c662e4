/*
 * One picklist line: the count of an inventory item for a location service mapping on a route and
 * date. It also holds optional reset, override and picked counts and an update time.
 */
using System;

namespace Studio.Entities
{
    public class PicklistEntry
    {
        public long RouteId { get; set; }
        public DateTime Date { get; set; }
        public long InventoryId { get; set; }
        public int Count { get; set; }
        public int? Reset { get; set; }
        public int? Override { get; set; }
        public long LocationServiceMappingId { get; set; }
        public DateTimeOffset Updated { get; set; }
        public int? PickedCount { get; set; }

        public virtual DeliveryRoute DeliveryRoute { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }

        /// <summary>
        /// Reset takes precedence over Override, which takes precedence over Count. Example: Reset
        /// null, Override 4, Count 7 gives 4; Reset 2 would give 2.
        /// </summary>
        public int CountToPrint => Reset ?? Override ?? Count;
    }
}
