/*
 * Records a delivery made by a user to one location service mapping under a ticket, with the
 * delivery time, an optional image Guid and the delivered inventory quantities.
 */
using System;
using System.Collections.Generic;
namespace Studio.Entities
{
    public class DriverDelivery
    {
        public DriverDelivery()
        {
            // Starts as an empty set, so delivered items can be added at once.
            DeliveredInventories = new HashSet<DeliveredInventory>();
        }

        public long UserId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public long TicketId { get; set; }
        public System.DateTimeOffset Delivered { get; set; }
        public Nullable<System.Guid> ImageId { get; set; }
        public virtual ICollection<DeliveredInventory> DeliveredInventories { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
        public virtual Ticket Ticket { get; set; }
        public virtual User User { get; set; }
    }
}
