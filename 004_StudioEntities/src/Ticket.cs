/*
 * A work ticket with status, priority, type, due and completion times. It can be tied to a
 * location, a location service, a terminal, a user request, a canceled transaction and assigned or
 * completing users. It carries requested inventories, messages, images and participants, and may
 * have a driver delivery.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class Ticket
    {
        /// <summary>
        /// All four collections start empty, so messages, images, participants and inventory
        /// requests can be added to a new ticket directly.
        /// </summary>
        public Ticket()
        {
            this.RequestedInventories = new HashSet<RequestedInventory>();
            this.TicketMessages = new HashSet<TicketMessage>();
            this.Participants = new HashSet<User>();
            this.TicketImages = new HashSet<TicketImage>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public TicketStatus Status { get; set; }
        public DateTimeOffset LastUpdated { get; set; }
        public DateTimeOffset Created { get; set; }

        /// <summary>
        /// Each nullable id in this block is an optional link; null means the ticket has no such
        /// link.
        /// </summary>
        public long? LocationId { get; set; }
        public PriorityLevel PriorityLevel { get; set; }
        public long? AssignedTo { get; set; }
        public DateTimeOffset? Due { get; set; }
        public long? UserRequestId { get; set; }
        /// <summary>
        /// CompletedAt and CompletedBy are both nullable and set independently; nothing here keeps
        /// them in step.
        /// </summary>
        public DateTimeOffset? CompletedAt { get; set; }
        public long? CompletedBy { get; set; }
        public int? UserRequestCategoryId { get; set; }
        public DateTimeOffset? ResponseTime { get; set; }
        public long? LocationServiceMappingId { get; set; }
        public string DataValue { get; set; }
        public int? Qty { get; set; }
        public TicketType TicketType { get; set; }
        public long? TerminalId { get; set; }
        public long? TransactionCanceledId { get; set; }

        public virtual Location Location { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }

        public virtual ICollection<RequestedInventory> RequestedInventories { get; set; }
        public virtual ICollection<TicketMessage> TicketMessages { get; set; }
        public virtual User AssignedToUser { get; set; }
        public virtual User CompletedByUser { get; set; }
        public virtual TransactionCanceled TransactionCanceled { get; set; }
        public virtual UserRequest UserRequest { get; set; }
        public virtual ICollection<User> Participants { get; set; }
        public virtual ICollection<TicketImage> TicketImages { get; set; }
        public virtual DriverDelivery DriverDelivery { get; set; }
    }
}
