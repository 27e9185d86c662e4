/*
 * Tracks repeated cancellations at a location for a card identified by its first and last four
 * digits. It keeps a count, the first and last cancel dates, an optional user and related tickets.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class TransactionCanceled
    {
        public TransactionCanceled()
        {
            this.Tickets = new HashSet<Ticket>();
        }

        public long Id { get; set; }
        public System.DateTimeOffset FirstCancelDate { get; set; }
        public System.DateTimeOffset LastCancelDate { get; set; }
        public long Count { get; set; }
        public string First4Digits { get; set; }
        public string Last4Digits { get; set; }
        public Nullable<long> UserId { get; set; }
        public long LocationId { get; set; }

        public virtual User User { get; set; }
        public virtual Location Location { get; set; }
        public virtual ICollection<Ticket> Tickets { get; set; }
    }
}
