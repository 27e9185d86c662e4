/*
 * Records a restock entry for a location service mapping on a route and date. It keeps the update
 * time and an optional updating user, reached through User.
 */
using System;

namespace Studio.Entities
{
    public class PicklistRestock
    {
        public long RouteId { get; set; }
        public DateTime Date { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public long? UpdatedBy { get; set; }
        public long LocationServiceMappingId { get; set; }
        public virtual DeliveryRoute DeliveryRoute { get; set; }
        public virtual User User { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
    }
}
