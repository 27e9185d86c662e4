/*
 * Holds one picklist line for an inventory item on a route, date and service mapping, with its
 * count, optional override and reset, and picked count.
 */
using System;

namespace Studio.Entities
{
    public partial class GetOrCreatePicklist_Result
    {
        public long RouteId { get; set; }
        public DateTime Date { get; set; }
        public long LocationServiceMappingId { get; set; }
        public long InventoryId { get; set; }
        /// <summary>
        /// This count is not nullable, so CountToPrint always has a number to return after Reset
        /// and Override.
        /// </summary>
        public int Count { get; set; }
        public int? Override { get; set; }
        public int? Reset { get; set; }
        public string InventoryName { get; set; }
        public int InventoryCategory { get; set; }
        public DateTimeOffset Updated { get; set; }
        public decimal? UnitWeight { get; set; }
        public bool? Locked { get; set; }
        public int? PickedCount { get; set; }
    }
}
