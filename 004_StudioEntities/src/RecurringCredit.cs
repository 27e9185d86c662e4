/*
 * Recurring credit for an entity named by a type string and an id. It holds a start date, amount,
 * recurrence count and interval string, plus rollover and active flags and a nullable deleted
 * flag.
 */
using System;

namespace Studio.Entities
{
    public class RecurringCredit
    {
        public long Id { get; set; }
        public string EntityType { get; set; }
        public long EntityId { get; set; }
        public DateTime StartDate { get; set; }
        public decimal Amount { get; set; }
        public int Recurrence { get; set; }
        public string Interval { get; set; }
        public bool Rollover { get; set; }
        public bool Active { get; set; }
        public bool? Deleted { get; set; }
    }
}
