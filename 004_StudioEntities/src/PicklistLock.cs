/*
 * Marks a route's picklist for one date with an IsPicked flag, recording when and by which user it
 * was last updated.
 */
using System;

namespace Studio.Entities
{
    public class PicklistLock
    {
        public long RouteId { get; set; }
        public DateTime Date { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public long UpdatedBy { get; set; }
        public bool IsPicked { get; set; }

        public virtual DeliveryRoute DeliveryRoute { get; set; }
        public virtual User User { get; set; }
    }
}
