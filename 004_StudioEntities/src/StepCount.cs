/*
 * Step total for a user on a date, optionally tied to a location and a health-and-wellness
 * challenge through nullable ids.
 */
using System;

namespace Studio.Entities
{
	public class StepCount
	{
		public long UserId { get; set; }
		public DateTime Date { get; set; }
		public long StepsCount { get; set; }
		public Nullable<long> LocationId { get; set; }
		public Nullable<long> ChallengeId { get; set; }

		public virtual HealthAndWellnessChallenge HealthAndWellnessChallenge { get; set; }
		public virtual User User { get; set; }
		public virtual Location Location { get; set; }
	}
}
