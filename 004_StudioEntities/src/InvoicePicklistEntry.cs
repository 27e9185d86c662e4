/*
 * Holds the nullable final count for one inventory item on a route, date and service mapping, with
 * the location and service ids.
 */
using System;

namespace Studio.Entities
{
    public partial class InvoicePicklistEntry
    {
        public long RouteId { get; set; }
        public DateTime Date { get; set; }
        public long InventoryId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public long LocationId { get; set; }
        public long ServiceId { get; set; }
        public int? FinalCount { get; set; }
    }
}
