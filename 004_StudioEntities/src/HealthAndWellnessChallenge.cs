/*
 * Describes a step challenge for a company and, optionally, one location. It has a date range,
 * type, threshold, winner count, recurrence, interval and active iteration, plus reward and step
 * count collections.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public partial class HealthAndWellnessChallenge
    {
        /// <summary>
        /// Starts both collections as empty sets, so rewards and step counts can be added to a new
        /// challenge; adding the same instance twice leaves one entry.
        /// </summary>
        public HealthAndWellnessChallenge()
        {
            this.HealthAndWellnessRewards = new HashSet<HealthAndWellnessReward>();
            this.StepCounts = new HashSet<StepCount>();
        }

        public long Id { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Nullable, so a challenge may have no location.
        /// </summary>
        public long? LocationId { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public ChallengeType ChallengeType { get; set; }
        public int? Threshold { get; set; }
        public int? NumberOfWinners { get; set; }
        public int? Recurrence { get; set; }
        public string Interval { get; set; }
        public int ActiveIteration { get; set; }

        public virtual ICollection<HealthAndWellnessReward> HealthAndWellnessRewards { get; set; }
        public virtual ICollection<StepCount> StepCounts { get; set; }
    }
}
