/*
 * An image attached to a ticket by Guid, with who updated it and when. ImageUrl and LastUpdated
 * are display text that is not stored, so callers must fill them in.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class TicketImage
    {
        public long Id { get; set; }
        public long TicketId { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public Guid? ImageId { get; set; }
        public long UpdatedBy { get; set; }

        public virtual Ticket Ticket { get; set; }
        public virtual User User { get; set; }

        [NotMapped]
        public string ImageUrl { get; set; }
        [NotMapped]
        public string LastUpdated { get; set; }

    }
}
