/*
 * Records one payout to a user for a challenge iteration, with the processing time, an optional
 * position and step count, and the amount paid out.
 */
using System;

namespace Studio.Entities
{
    public partial class HealthAndWellnessChallengePayoutLog
    {
        public DateTimeOffset DateProcessed { get; set; }
        public long ChallengeId { get; set; }
        public int Iteration { get; set; }
        public long UserId { get; set; }
        public int? Position { get; set; }
        public int? NumberOfSteps { get; set; }
        public decimal AmountPaidOut { get; set; }
    }
}
