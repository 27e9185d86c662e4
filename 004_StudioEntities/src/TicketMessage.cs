/*
 * A message on a ticket, with its creation time, a customer-message flag and an optional assigned
 * user.
 */
using System;

namespace Studio.Entities
{
    public class TicketMessage
    {
        public long TicketId { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
        public DateTimeOffset CreatedWhen { get; set; }

        public bool IsCustomerMessage { get; set; }
        public long? AssignedTo { get; set; }

        public virtual User AssignedToUser { get; set; }
        public virtual Ticket Ticket { get; set; }
    }
}
