/*
 * Logs, for an effective date, an optional user's previous and new amounts, whether rollover
 * applied, and a flag for nothing to process. All of these are nullable.
 */
using System;

namespace Studio.Entities
{
    public class RecurringCreditsLog
    {
        public DateTime EffectiveDate { get; set; }
        public bool? NoUpdatesToProcess { get; set; }
        public long? UserId { get; set; }
        public bool? Rollover { get; set; }
        public decimal? PreviousAmount { get; set; }
        public decimal? Amount { get; set; }
    }
}
