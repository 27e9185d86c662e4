/*
 * Records when a given iteration of a challenge was processed.
 */
using System;

namespace Studio.Entities
{
    public partial class HealthAndWellnessHistory
    {
        public long ChallengeId { get; set; }
        public int Iteration { get; set; }
        public DateTimeOffset DateProcessed { get; set; }
    }
}
